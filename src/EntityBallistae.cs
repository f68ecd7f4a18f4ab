/*
 * Ballista defender whose shot damage falls off linearly with target distance beyond the blind
 * radius. When it has a target, it scales the damage, turns toward the target, enters the attack
 * state, spawns an arrow carrying that damage and resets the shot timer.
 */
using UnityEngine;
using Algorithms;

public class EntityBallistae : EntityRotatedDefender3D {

    [Tooltip("На дальних дистанциях урон от баллисты меньше и определяется этим множителем")]
    public float maxDistanceDamageMultiplier = 0.3f;

	public EntityBallistae()
	{
			
	}

    protected override void Shoot()
    {
        
        if (target != null)
        {
            // Считаем урон в зависимости о того, насколько далеко находится цель
            float distance = Point.Distance(target.mapPosition, ceneredMapPosition) - blindRadius;
            float range = attackRadius - blindRadius;

            // The coefficient is 1 at the blind-radius edge and 0 at attackRadius. For example,
            // blind 2, attack 10 and a target 6 away give 1 - 4/8 = 0.5.
            float unitCoef = 1 - distance / range;

            int fixedDamage = damagePower + addDamagePower;
            // Mathf.Lerp clamps the coefficient to 0..1. With a base of 100 and a multiplier of
            // 0.3, a coefficient of 0.5 gives 65, and the cast truncates toward zero.
            fixedDamage = (int)Mathf.Lerp(maxDistanceDamageMultiplier * fixedDamage, fixedDamage, unitCoef);

            //Стреляем
            OnTargetChangePosition(target.myTrans);
            AIState = EntityDefender.DefenderAIState.ATTACK;
            GameObject ammo = Instantiate(ammoPrefab.gameObject, ammoPosition.position, transform.rotation);
            Arrow arrow = ammo.GetComponent<Arrow>();
            arrow.Shoot(target.transform.position, fixedDamage, damageRadius, target);
            shootTimer = 0.0f;
        }
    }
}
