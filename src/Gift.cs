/*
 * A gift of an item for one receiver, with its date and state, that converts to and from a compact
 * JSON object keyed "n", "c", "d", "r" and "g". The string constructor reads the keys that
 * Serialize writes.
 */
using UnityEngine;
using Prime31;

public class Gift : ItemType {
	public string reciever;
	public string date;
	public int level;
	public giftMode got=giftMode.CANSEND;

	public Gift (ItemName pName,int pCount,string  pReciever){
		name=pName;count=pCount;
		got=giftMode.CANSEND;
		date=Clocks.curDate;
		reciever=pReciever;
	}
	/// <summary>
	/// Any key that is missing leaves its field at its default.
	/// </summary>
	public Gift(string pData){
		JsonObject json=(JsonObject)Json.decode(pData);

		int j=0;
		if(json.ContainsKey("n")){
			// TryParse sets j to 0 on failure, so an unreadable "n" becomes item 0.
			int.TryParse(json["n"].ToString(),out j);
			name=(ItemName)j;
		}
		if(json.ContainsKey("c")){
			j=0;
			int.TryParse(json["c"].ToString(),out j);
			count=j;
		}
		if(json.ContainsKey("d")){
			date=json["d"].ToString();
		}
		if(json.ContainsKey("r")){
			reciever=json["r"].ToString();
		}
		// g stays 1 only when "g" is absent; a present but unparsable value gives 0.
		int g=1;
		if(json.ContainsKey("g")){
			int.TryParse(json["g"].ToString(),out g);
		}
		got=(giftMode)(byte)g;
	}
	public string Serialize(){
		JsonObject json=new JsonObject();

		json.Add ("n",SaveName);
		json.Add ("c", count.ToString());
		json.Add ("d", date);
		json.Add ("r", reciever);
		json.Add ("g", (int)got);

		return Json.encode(json);
	}
}
