/*
 * Holds the attack controller; Awake stores this object in a static instance.
 */
using UnityEngine;

public class Controllers : MonoBehaviour {
	public static Controllers instance;
	public AttackController atackController;

	void Awake(){
		instance=this;
	}
}
