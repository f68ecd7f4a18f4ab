/*
 * Pairs an item type with one float coefficient, defaulting to 1.
 */
using System;
[Serializable]
public class VillageCoefR
{
  public float r = 1f;
  public ItemName itemType;

  public VillageCoefR(ItemName itemName, float rCoef)
  {
    this.itemType = itemName;
    this.r = rCoef;
  }
}
