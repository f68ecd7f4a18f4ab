using UnityEngine;
using System.Collections.Generic;

public class ShipsDock : MonoBehaviour {
	public static ShipsDock instance;
	[Tooltip("Знак у дока: есть корабли без полного экипажа")]
	public GameObject reinforceSign;

	void Awake(){
		instance=this;
	}
	/// <summary>
	/// Ships with a crew type that are short of soldiers.
	/// </summary>
	static List<EntityShip> LackingShips(){
		return Ships.instance.ships.FindAll(s=>s.mySoldersType!=null && s.mySoldersType.solderType!=SolderType.NONE && s.UnitLacks(s.mySoldersType)>0);
	}
	/// <summary>
	/// Pays coins for the lacking ships not yet reinforcing, and starts their reinforce.
	/// </summary>
	public void FillUnits(){
		List<EntityShip> ships=LackingShips().FindAll(s=>s.processing!=processingType.REINFORCE);
		int coins=0;
		foreach(EntityShip s in ships)
			coins+=s.UnitReviveCost(s.mySoldersType)[0].count;
		ItemInfo held=PlayerItems.GetItemByName(ItemName.COIN);
		if(held.count<coins)
			return;
		held.count-=coins;
		foreach(EntityShip s in ships){
			s.processing=processingType.REINFORCE;
			s.processingEnd=Time.time+s.UnitReviveCost(s.mySoldersType)[1].count;
		}
	}
	/// <summary>
	/// Pays the rubies for the coins and time of every lacking ship, and fills their crews now.
	/// </summary>
	public void Instant(){
		List<EntityShip> ships=LackingShips();
		int coins=0,time=0;
		foreach(EntityShip s in ships){
			ItemType[] cost=s.UnitReviveCost(s.mySoldersType);
			coins+=cost[0].count;
			time+=cost[1].count;
		}
		ItemInfo held=PlayerItems.GetItemByName(ItemName.RUBY);
		int rubies=PlayerItems.RubiesForItems(new ItemType(ItemName.COIN,coins),new ItemType(ItemName.TIME,time));
		if(held.count<rubies)
			return;
		held.count-=rubies;
		foreach(EntityShip s in ships){
			s.soldiers=s.capacity;
			s.processing=processingType.NONE;
		}
	}
	public void CheckLackingUnits(){
		reinforceSign.SetActive(LackingShips().Exists(s=>s.processing!=processingType.REINFORCE));
	}
}
