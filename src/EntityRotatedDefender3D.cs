/*
 * Adds ammo, damage and muzzle settings to a defender, and turns the defender toward a target's
 * current position.
 */
using UnityEngine;

public class EntityRotatedDefender3D : EntityDefender {
	public float damageRadius;
	public int damagePower;
	public int addDamagePower;
	public Arrow ammoPrefab;
	[Tooltip("Откуда вылетает снаряд")]
	public Transform ammoPosition;

	public void OnTargetChangePosition(Transform pTarget){
		myTrans.rotation=Quaternion.LookRotation(pTarget.position-myTrans.position);
	}
}
