/*
 * Delegate signatures for callbacks: loaded data, button results, camera positioning, JSON
 * serialization via Prime31.JsonObject, and item and boost changes. They also cover no-argument
 * notices for profile, rating and social picture loading.
 */
using UnityEngine;

public delegate void BattlesLoaded(string pData);
public delegate void ButtonHandler(bool isOk);
public delegate void CameraAtPos(GameObject go, bool needShowMenu, bool pMoving);
public delegate void DataSerialization(Prime31.JsonObject pData);
public delegate void InviderLoaded(Island pIsland, Prime31.JsonObject pUserData);
public delegate void ItemsChangeCapacityHandler(ItemInfo pName);
public delegate void PlayerBoostsHandler(ItemName pName);
public delegate void PlayerItemsHandler(ItemName pName, int pCount);
public delegate void PlayerProfileHandler();
public delegate void RatingLoaded();
public delegate void SocialPicLoaded();
