/*
 * Per-item record of three float factors, each defaulting to 1.
 */
using System;
[Serializable]
public class VictoryResourceData
{
  public float X = 1f;
  public float Y = 1f;
  public float Z = 1f;
  public ItemName itemType;

  public VictoryResourceData(ItemName type) => this.itemType = type;
}
