/*
 * Adds a category, maxCapacity and a sprite to an item's name and count.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemInfo : ItemType {
	public ItemCategory category;
	public int maxCapacity;
	public Sprite sprite;
}
