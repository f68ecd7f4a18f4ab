using UnityEngine;

public class Arrow : MonoBehaviour {
	public float speed;
	private bool flying;
	private Vector3 aim;
	private int damage;
	private float damageRadius;
	private EntityBase target;

	public void Shoot(Vector3 pPosition,int pDamage,float pDamageRadius,EntityBase pTarget){
		aim=pPosition;damage=pDamage;damageRadius=pDamageRadius;target=pTarget;
		flying=true;
	}
	/// <summary>
	/// Flies to the aim; there the target and every MOB within damageRadius lose the damage.
	/// </summary>
	void Update(){
		if(!flying)
			return;
		transform.position=Vector3.MoveTowards(transform.position,aim,speed*Time.deltaTime);
		if(Vector3.Distance(transform.position,aim)>0)
			return;
		foreach(EntityBase e in FindObjectsOfType<EntityBase>())
			if(e==target || (e.entityType==EntityTypes.MOB && Vector3.Distance(e.transform.position,aim)<=damageRadius))
				e.health-=damage;
		Destroy(gameObject);
	}
}
