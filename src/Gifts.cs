/*
 * Holds a static list of gifts, one per friend id, and moves each through giftMode states via
 * Send, Ask, Recieve and the server results in GiftsLoaded. Almost every action ends in getGifts.
 * It adds a random gift for each friend that has none, returns CANASK gifts to CANSEND once the
 * date differs from today, sorts by state and publishes a count. Serialize rebuilds the cached
 * serialized string only while changed is set, and DeSerialize restores the list from that string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Prime31;

public class Gifts : MonoBehaviour {
	private static List<Gift> gifts=new List<Gift>();
	public static string serialized;
	/// <summary>
	/// Starts true so the first Serialize call builds the string.
	/// </summary>
	private static bool changed=true;
	public static Gifts instance;
	[Tooltip("Возможные варианты подарков. Если это ресурс, то в процентах. Иначе в штуках.")]
	public ItemType[] giftSettings;
	public static int newItemsCount;
	public static event Action<int> NewLogsCountChangedEvent=delegate{};

	/// <summary>
	/// Static methods read giftSettings through instance, so this must have run first.
	/// </summary>
	void Awake(){
		if(instance==null)
			instance=this;
	}
	public static void Send(Gift pGift){
		// Only CANSEND gifts reach the server; the date stamp lets getGifts return the gift to
		// CANSEND on a later day.
		if(pGift.got==giftMode.CANSEND){
			ServerDataTransfer.sendGift(pGift.reciever,(int)pGift.name,null);
			pGift.date=Clocks.curDate;
			pGift.got=giftMode.CANASK;
			changed=true;
		}
		getGifts();
	}
	/// <summary>
	/// Takes name and count from the first matching setting and returns without calling getGifts;
	/// getGifts runs only when nothing matches.
	/// </summary>
	public static void Ask(Gift pGift,ItemName pName){
		foreach(ItemType t in instance.giftSettings)
			if(t.name==pName){
				pGift.count=t.count;
				pGift.name=t.name;
				return;
			}
		getGifts();
	}
	public static void Recieve(Gift pGift){
		if(pGift.got==giftMode.CANASK||pGift.got==giftMode.ADMIN){
			// ADMIN gifts are granted as stored and dropped from the list; CANASK gifts get their
			// count recomputed.
			if(pGift.got==giftMode.ADMIN){
				PlayerItems.AddItem(pGift,Game.instance.gameObject,true);
				gifts.Remove(pGift);
			}else{
				foreach(ItemType t in instance.giftSettings)
					if(t.name==pGift.name){
						ItemInfo tII=PlayerItems.GetItemByName(pGift.name);
						if(tII.category==ItemCategory.RESOURCE){
							// A percentage of capacity; maxCapacity 200 and t.count 15 give 30.
							// Integer division truncates.
							pGift.count=tII.maxCapacity*t.count/100;
						}else{
							pGift.count=t.count;
						}
						PlayerItems.AddItem(pGift,Game.instance.gameObject,true);
						break;
				}
				// Reset even when no setting matched, so the gift can be sent again.
				pGift.got=giftMode.CANSEND;
			}
			changed=true;
		}
		getGifts();
	}
	public static List<Gift> getGifts(){
		bool foundIt;
		string d=Clocks.curDate;
		foreach(Friend f in Friends.instance.friends.Values){
			foundIt=false;
			foreach(Gift g in gifts)
				if(g.reciever==f.FBid){
					foundIt=true;
					if(g.date!=d && g.got==giftMode.CANASK){
						g.got=giftMode.CANSEND;
					}
					break;
				}
			// Friends with no id never get an entry.
			if(foundIt==false && !string.IsNullOrEmpty(f.FBid)){
				ItemType tIT=instance.giftSettings[UnityEngine.Random.Range(0,instance.giftSettings.Length)];
				gifts.Add(new Gift(tIT.name,tIT.count,f.FBid));
				changed=true;
			}
		}
		// Ascending by the numeric giftMode value.
		gifts.Sort(sorting);
		newItemsCount=0;
		foreach(Gift g in gifts)
			if(g.got==giftMode.ADMIN || g.got==giftMode.CANASK || g.got==giftMode.CANSEND)
				newItemsCount++;
		NewLogsCountChangedEvent(newItemsCount);
		return gifts;
	}
	static int sorting(Gift g1, Gift g2){
		return (byte)g1.got-(byte)g2.got;
	}
	public static string Serialize(){
		if(changed){
			JsonObject json=new JsonObject();
			int iter=0;
			foreach(Gift g in gifts)
				json.Add ((iter++).ToString(),g.Serialize());
			serialized=Json.encode(json);
		}
		return serialized;
	}
	public static void DeSerialize(){
		// Anything under 10 characters counts as no data and leaves the list untouched.
		if(string.IsNullOrEmpty(serialized) || serialized.Length<10)
			return;
		JsonObject json=(JsonObject)Json.decode(serialized);
		gifts.Clear();
		string itemData;
		foreach(string itemName in json.Keys){
			itemData=json[itemName].ToString();
			if(itemData.Contains("\"r\""))
				gifts.Add(new Gift(itemData));
		}
	}
	public static void GiftsLoaded(string pResult){
		// Entries are split by '|' and each holds "id,data". Data "name:5" adds an ADMIN gift of 5
		// addressed to the player. Any other data marks the first gift for that id as GOT.
		if(!string.IsNullOrEmpty(pResult) && pResult.Length>5){
			// Run first so that each friend already has a gift to mark.
			getGifts();
			string[] requests=pResult.Split(new char[]{'|'});
			foreach(string logs in requests){
				if(!string.IsNullOrEmpty(logs)){
					string[] item=logs.Split(new char[]{','});
					if(item.Length==2){
						string fbId=item[0];
						string data=item[1];
						if(data.Contains(":")){
							string[] fIData=data.Split(new char[] {':'});
							int count=0;
							int.TryParse(fIData[1],out count);
							ItemInfo tData=PlayerItems.GetItemByName(fIData[0]);
							if(count>0 && tData!=null){
								Gift g=new Gift(tData.name,count,Profile.UserId);
								g.got=giftMode.ADMIN;
								gifts.Add(g);
							}
						}else{
							int l=0;
							int.TryParse(data, out l);
							if(l>=instance.giftSettings.Length)
								l=0;
							foreach(Gift g in gifts){
								if(g.reciever==fbId){
									g.got=giftMode.GOT;
									break;
								}
							}
						}
					}
				}
			}
		}
		// Runs even for empty results, to re-sort and recount.
		getGifts();
	}
}
