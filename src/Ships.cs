/*
 * Holds the ship list that ShipsDock scans for lacking crews.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ships : MonoBehaviour {
	public static Ships instance;
	public List<EntityShip> ships=new List<EntityShip>();

	void Awake(){
		instance=this;
	}
}
