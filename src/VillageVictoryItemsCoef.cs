/*
 * Finds an item's coefficient by scanning a serializable array in order, first match winning.
 */
using System;
[Serializable]
public class VillageVictoryItemsCoef
{
  public VillageCoefR[] coefR;

  public float GetRCoefByItem(ItemName itemName)
  {
    for (int index = 0; index < this.coefR.Length; ++index)
    {
      if (this.coefR[index].itemType == itemName)
        return this.coefR[index].r;
    }
    // An item with no entry yields 1.
    return 1f;
  }
}
