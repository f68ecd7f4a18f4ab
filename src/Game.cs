/*
 * Awake stores this object in the static instance.
 */
using UnityEngine;

public class Game : MonoBehaviour {
	public static Game instance;

	void Awake(){
		instance=this;
	}
}
