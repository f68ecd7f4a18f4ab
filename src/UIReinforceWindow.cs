/*
 * Builds the reinforce or speed-up window. The static Show stores the mode before opening, and
 * onShow reads it to set the header and the confirm button's visibility. onShow then adds one row
 * per ship that lacks units and totals their coins, time and a ruby price. Button presses hand the
 * action to the ship dock and close the window. AnimatorFinish destroys the rows, and hiding asks
 * the dock to recheck lacking units.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIReinforceWindow : UIWindowBase
{
	public GameObject itemsContainer;

	public Text headerText;

	public SolderReinforceItem itemPrefab;

	public GameObject confirmButton;

	public GameObject instantButton;

	public Text instantButtonText;

	public Text rubiesPriceText;

	public Text coinsPriceText;

	public Text timeText;

	/// <summary>
	/// Static so Show can set it before the window is opened; onShow reads it afterwards.
	/// </summary>
	private static bool isSpeedUpMode;

	private int[] shipsNeedToReinforce;

	public static void Show(bool speedUpMode)
	{
		isSpeedUpMode = speedUpMode;
		UIWindowBase.Open("ReinforceWindow");
	}

	public override void onShow()
	{
		if (isSpeedUpMode)
		{
			headerText.text = Language.GetValue("SPEED_UP", string.Empty, string.Empty);
			confirmButton.SetActive(false);
		}
		else
		{
			headerText.text = Language.GetValue("REINFORCE", string.Empty, string.Empty);
			confirmButton.SetActive(true);
		}
		instantButtonText.text = Language.GetValue("INSTANT", string.Empty, string.Empty);
		List<EntityShip> ships = Ships.instance.ships;
		int maxTime = 0;
		int totalCoins = 0;
		int totalTime = 0;
		for (int i = 0; i < ships.Count; i++)
		{
			EntityShip ship = ships[i];
			if (ship.mySoldersType == null || ship.mySoldersType.solderType == SolderType.NONE)
			{
				continue;
			}
			// A ship whose lack count is zero gets no row and adds nothing to the totals.
			int lacks = ship.UnitLacks(ship.mySoldersType);
			if (lacks != 0)
			{
				SolderReinforceItem item = Object.Instantiate(itemPrefab);
				item.gameObject.transform.SetParent(itemsContainer.transform);
				ItemType[] cost = ship.UnitReviveCost(ship.mySoldersType);
				totalCoins += cost[0].count;
				int time = cost[1].count;
				// Ships already reinforcing still add to totalTime but not to the displayed wait;
				// for example, times 60 (reinforcing) and 30 give a wait of 30 and a total of 90.
				if (ship.processing != processingType.REINFORCE)
				{
					maxTime = Mathf.Max(time, maxTime);
				}
				totalTime += time;
				item.Init(ship.mySoldersType.spriteFace, lacks.ToString(), Clocks.secToStr(time));
			}
		}
		timeText.text = Clocks.secToStr(maxTime);
		coinsPriceText.text = totalCoins.ToString();
		// The ruby price covers all coins plus all time, including time for ships already
		// reinforcing.
		int rubies = PlayerItems.RubiesForItems(new ItemType(ItemName.COIN, totalCoins), new ItemType(ItemName.TIME, totalTime));
		rubiesPriceText.text = rubies.ToString();
	}

	public override void ButtonPressed(WindowEvent pEvent)
	{
		switch (pEvent)
		{
		case WindowEvent.INSTANT:
			ShipsDock.instance.Instant();
			Close();
			break;
		case WindowEvent.BUY_CONFIRM:
			ShipsDock.instance.FillUnits();
			Close();
			break;
		}
	}

	public override void BeforeShow()
	{
		base.BeforeShow();
	}

	public override void AnimatorFinish()
	{
		// Removes the rows onShow added, so a later opening does not stack new rows onto old ones.
		DestroyChildsOfGameObject<SolderReinforceItem>(itemsContainer, null);
		base.AnimatorFinish();
	}

	public override void onHide()
	{
		ShipsDock.instance.CheckLackingUnits();
	}
}
