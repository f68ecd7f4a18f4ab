using System;
using UnityEngine;

/// <summary>
/// A ship's crew: who they are, and what one soldier costs to revive.
/// </summary>
[Serializable]
public class SoldersType
{
	public SolderType solderType;
	public Sprite spriteFace;
	public int reviveCoins;
	public int reviveSeconds;
}
