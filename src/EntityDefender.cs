/*
 * Each frame the defender adds deltaTime to shootTimer and targets the nearest live MOB whose map
 * distance is above blindRadius and at most attackRadius, with ties going to the later one found.
 * Once shootTimer reaches reloadTime it calls Shoot, which is empty here.
 */
using UnityEngine;
using Algorithms;

public class EntityDefender : EntityBase {
	public enum DefenderAIState { IDLE, ATTACK }

	public DefenderAIState AIState;
	public EntityBase target;
	[Tooltip("Ближе этого радиуса защитник не стреляет")]
	public float blindRadius;
	public float attackRadius;
	public float reloadTime;
	public float shootTimer;

	public Point ceneredMapPosition{
		get{ return mapPosition; }
	}
	void Update(){
		shootTimer+=Time.deltaTime;
		target=null;
		float nearest=attackRadius;
		foreach(EntityBase e in FindObjectsOfType<EntityBase>()){
			float d=Point.Distance(e.mapPosition,ceneredMapPosition);
			if(e.entityType==EntityTypes.MOB && e.health>0 && d>blindRadius && d<=nearest){
				target=e;
				nearest=d;
			}
		}
		if(shootTimer>=reloadTime)
			Shoot();
	}
	protected virtual void Shoot(){
	}
}
