/*
 * Gives a soldier group's color by indexing groupColors with its id.
 */
using UnityEngine;

public class AttackController : MonoBehaviour {
	[Tooltip("Цвет каждой группы солдат, по её номеру")]
	public Color[] groupColors;

	public Color GetSoldiersGroupColor(int groupId){
		return groupColors[groupId];
	}
}
