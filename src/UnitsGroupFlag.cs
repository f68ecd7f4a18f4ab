/*
 * Shows a soldier group's colour marker at an entity or a position, recycling markers through a
 * shared static stack: Destroy hides and pushes a flag, and InstantiateorGetFromPool pops and
 * reactivates one before falling back to the prefab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UnitsGroupFlag : MonoBehaviour {



	[SerializeField]
	private SpriteRenderer colorSprite;

	static Stack<UnitsGroupFlag> unitsFlagsPool;


	public int GroupId{ get;private set;}

	public void Init(int groupId, Vector3 position, EntityBase eb)
	{
		colorSprite.color = Controllers.instance.atackController.GetSoldiersGroupColor (groupId);

		this.GroupId = groupId;
		// When an entity is given, its Zero point wins and the position argument is ignored.
		if (eb != null) {
			this.transform.position = eb.Zero.position;
		} else {
			this.transform.position = position;
		}
	}




	public void Destroy()
	{
		
		// The pool is created lazily here, so it stays null until the first flag is returned.
		if (unitsFlagsPool == null)
			unitsFlagsPool = new Stack<UnitsGroupFlag> (); 

		gameObject.SetActive (false);
		unitsFlagsPool.Push (this);
	}


	public static UnitsGroupFlag InstantiateorGetFromPool (UnitsGroupFlag flagPrefab)
	{
		UnitsGroupFlag t = null;

		if (unitsFlagsPool != null && unitsFlagsPool.Count > 0) {
			t = unitsFlagsPool.Pop ();
			// A popped flag keeps its old colour and position until Init is called again.
			if (t != null)
				t.gameObject.SetActive (true);
		}

		// Unity's == makes a destroyed pooled object compare as null, so it gets replaced by a
		// fresh instance.
		if (t == null)
			t = Instantiate (flagPrefab);
		
		return t;
	}



}
