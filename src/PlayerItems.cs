using UnityEngine;
using System;

public class PlayerItems : MonoBehaviour {
	public static PlayerItems instance;
	/// <summary>
	/// count is how many the player holds.
	/// </summary>
	public ItemInfo[] items;
	[Tooltip("Иконка для каждого WindowEvent, по его номеру")]
	public Sprite[] eventSprites;
	public int coinsPerRuby;
	public int secondsPerRuby;

	void Awake(){
		instance=this;
	}
	public static Sprite getSprite(WindowEvent pEvent){
		return instance.eventSprites[(int)pEvent];
	}
	public static void AddItem(ItemType pItem,GameObject pFrom,bool pShow){
		GetItemByName(pItem.name).count+=pItem.count;
	}
	public static ItemInfo GetItemByName(ItemName pName){
		return Array.Find(instance.items,i=>i.name==pName);
	}
	/// <summary>
	/// By SaveName; null when the player has no such item.
	/// </summary>
	public static ItemInfo GetItemByName(string pSaveName){
		return Array.Find(instance.items,i=>i.SaveName==pSaveName);
	}
	/// <summary>
	/// Coins and seconds each turned into rubies, rounded up, and summed; other items cost none.
	/// </summary>
	public static int RubiesForItems(params ItemType[] pItems){
		int rubies=0;
		foreach(ItemType t in pItems){
			if(t.name==ItemName.COIN)
				rubies+=(t.count+instance.coinsPerRuby-1)/instance.coinsPerRuby;
			else if(t.name==ItemName.TIME)
				rubies+=(t.count+instance.secondsPerRuby-1)/instance.secondsPerRuby;
		}
		return rubies;
	}
}
