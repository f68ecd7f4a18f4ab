using UnityEngine;
using System.Collections.Generic;

public class Friends : MonoBehaviour {
	public static Friends instance;
	/// <summary>
	/// By id, as the social sign-in gives them.
	/// </summary>
	public Dictionary<string,Friend> friends=new Dictionary<string,Friend>();

	void Awake(){
		instance=this;
	}
}
