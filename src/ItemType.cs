using System;

[Serializable]
public class ItemType {
	public ItemName name;
	public int count;

	public ItemType(){
	}
	public ItemType(ItemName pName,int pCount){
		name=pName;count=pCount;
	}
	/// <summary>
	/// The item's number as text, the name it is saved and sent under.
	/// </summary>
	public string SaveName{
		get{ return ((int)name).ToString(); }
	}
}
