using UnityEngine;
using Algorithms;

public class EntityBase : MonoBehaviour {
	public Point mapPosition;
	public Transform myTrans;
	[Tooltip("Точка, на которой стоит объект")]
	public Transform Zero;
	public EntityTypes entityType;
	public int health;
	public processingType processing;
	/// <summary>
	/// Time.time when the processing ends.
	/// </summary>
	public float processingEnd;

	void Awake(){
		myTrans=transform;
	}
	/// <summary>
	/// Rubies to finish the processing now; 0 when nothing is in progress.
	/// </summary>
	public int BoostPrice(){
		if(processing==processingType.NONE)
			return 0;
		int left=Mathf.Max(0,(int)System.Math.Ceiling(processingEnd-Time.time));
		return PlayerItems.RubiesForItems(new ItemType(ItemName.TIME,left));
	}
}
