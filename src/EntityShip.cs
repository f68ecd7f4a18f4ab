/*
 * Once a REINFORCE processing passes processingEnd, Update fills the crew to capacity. The revive
 * cost multiplies the lacking soldiers by the per-soldier coins and seconds: 3 lacking at 10 coins
 * costs 30.
 */
using UnityEngine;

public class EntityShip : EntityBase {
	public SoldersType mySoldersType;
	public int capacity;
	public int soldiers;

	void Update(){
		if(processing==processingType.REINFORCE && Time.time>=processingEnd){
			soldiers=capacity;
			processing=processingType.NONE;
		}
	}
	public int UnitLacks(SoldersType pType){
		return capacity-soldiers;
	}
	/// <summary>
	/// { coins, seconds } to revive the soldiers the ship lacks.
	/// </summary>
	public ItemType[] UnitReviveCost(SoldersType pType){
		int lacks=UnitLacks(pType);
		return new ItemType[]{ new ItemType(ItemName.COIN,lacks*pType.reviveCoins), new ItemType(ItemName.TIME,lacks*pType.reviveSeconds) };
	}
}
