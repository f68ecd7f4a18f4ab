/*
 * Keeps one serializable record per resource and finds a record by item type with a linear scan,
 * returning the first match.
 */
using System;
using UnityEngine;
[Serializable]
public class VictoryItemsData
{
  public VictoryResourceData[] victoryResourceData = new VictoryResourceData[4]
  {
    new VictoryResourceData(ItemName.COIN),
    new VictoryResourceData(ItemName.WOOD),
    new VictoryResourceData(ItemName.STONE),
    new VictoryResourceData(ItemName.IRON)
  };

  public VictoryResourceData GetVictoryResourceDataByItemName(
    ItemName itemName)
  {
    for (int index = 0; index < this.victoryResourceData.Length; ++index)
    {
      if (this.victoryResourceData[index].itemType == itemName)
        return this.victoryResourceData[index];
    }
    Debug.Log("Can't find victory resource data");
    // No match yields a new NONE record with factors of 1, never null.
    return new VictoryResourceData(ItemName.NONE);
  }
}
