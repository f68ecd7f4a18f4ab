/*
 * Tests for a game running on a Unity-style host: the class's static constructor builds one shared
 * scene, and each test adjusts the parts it needs, advances time in quarter-second frames and
 * checks audio, UI, gift bookkeeping, crew reinforcement, ballista combat, flag pooling and
 * victory data. Tests share static state (the scene, the gift list and the sound settings), so
 * parallel runs are switched off and tests switch settings back on after turning them off.
 */
using System.Collections.Generic;
using System.Linq;
using Algorithms;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test runs in the start's scene, built once, and sets what it needs of it.
public class GameTests
{
	static GameTests() => Scene.Build();

	/// <summary>
	/// Runs ceil(seconds / 0.25) frames of 0.25 s each, so 0.75 gives three frames and 0.1 still
	/// gives one full frame. A quarter is exact in binary floating point, so the sum does not
	/// drift.
	/// </summary>
	static void Frames(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.25f)
			Host.Frame(0.25f);
	}

	/// <summary>
	/// Single throws unless exactly one gift goes to that friend, so this also checks that getGifts
	/// keeps one gift for each friend.
	/// </summary>
	static Gift GiftOf(string friend) => Gifts.getGifts().Single(g => g.reciever == friend);

	[Fact]
	public void AudioClipPlayer_PlaysItsClipOnEnable_WhenItsSettingIsOn()
	{
		AudioSource source = Scene.music.GetComponent<AudioSource>();
		Assert.Equal("theme", source.clip.name);
		Assert.True(source.isPlaying && source.loop);
		// Play counts are taken as a baseline so that the later checks measure only the plays
		// caused by re-enabling the object.
		int played = source.played.Count;
		// With Music off, enabling the object again must not add a play.
		SoundsController.Music = false;
		Scene.music.gameObject.SetActive(false);
		Scene.music.gameObject.SetActive(true);
		Assert.Equal(played, source.played.Count);
		SoundsController.Music = true;
		// With Music back on and only Sounds off, the re-enable adds one play, so this player
		// follows the Music setting alone.
		SoundsController.Sounds = false;
		Scene.music.gameObject.SetActive(false);
		Scene.music.gameObject.SetActive(true);
		SoundsController.Sounds = true;
		Assert.Equal(played + 1, source.played.Count);
	}

	[Fact]
	public void RandomAudioClipPlayer_PlaysAClipAfterEachWait_WhileSoundsIsOn()
	{
		var go = new GameObject("Birds");
		// The object is inactive while the clip list and the fixed one-second wait are set, so
		// enabling it starts from these values.
		go.SetActive(false);
		RandomAudioClipPlayer player = go.AddComponent<RandomAudioClipPlayer>();
		player.audioClips = new[] { new AudioClip { name = "gull" } };
		player.minTimer = player.maxTimer = 1;
		go.SetActive(true);
		List<AudioClip> played = go.GetComponent<AudioSource>().played;
		// 0.75 s is three frames, still short of the one-second wait, and the fourth frame reaches
		// it.
		Frames(0.75f);
		Assert.Empty(played);
		Frames(0.25f);
		Assert.Equal(new[] { "gull" }, played.Select(c => c.name));
		Frames(1);
		Assert.Equal(2, played.Count);
		SoundsController.Sounds = false;
		// Three seconds with Sounds off add no plays. Sounds is switched back on before the assert
		// so that a failure does not leave it off for later tests.
		Frames(3);
		SoundsController.Sounds = true;
		Assert.Equal(2, played.Count);
		// The object is destroyed so that it does not keep playing during other tests.
		Object.Destroy(go);
	}

	[Fact]
	public void ButtonInfo_ShowsTheEventIcon_AndTheBoostPriceForInstantAndSpeedUpOnly()
	{
		ButtonInfo button = Scene.speedUpButton;
		Scene.galley.processing = processingType.REINFORCE;
		Scene.galley.processingEnd = Time.time + 10;
		// The index picks the second Image in the button's children, counting inactive ones, so
		// the check depends on the order of the button's children.
		Image icon = button.button.GetComponentsInChildren<Image>(true)[1];
		Text price = button.button.GetComponentsInChildren<Text>(true)[0];
		button.Init(WindowEvent.SPEEDUP, Scene.galley);
		Assert.Equal("speedup", icon.sprite.name);
		Assert.True(price.gameObject.activeSelf);
		// With REINFORCE ending 10 s from now, the speed-up boost costs 3.
		Assert.Equal("3", price.text);
		// A confirm event shows its own icon and hides the price.
		button.Init(WindowEvent.BUY_CONFIRM, Scene.galley);
		Assert.Equal("confirm", icon.sprite.name);
		Assert.False(price.gameObject.activeSelf);
		Scene.galley.processing = processingType.NONE;
		button.Init(WindowEvent.INSTANT, Scene.galley);
		// With nothing processing, an instant boost costs 0.
		Assert.Equal("0", price.text);
	}

	[Fact]
	public void ResourceIndicator_ShowsTheIconOnItsBackground()
	{
		// parts[0] shows the icon and parts[1] shows the background; the inactive flag keeps
		// hidden parts in the list.
		SpriteRenderer[] parts = Scene.indicator.GetComponentsInChildren<SpriteRenderer>(true);
		Scene.indicator.Init(Scene.wood, new Color(0, 1, 0));
		Assert.Equal(Scene.wood.sprite, parts[0].sprite);
		Assert.Equal(new Color(0, 1, 0), parts[1].color);
		var sprite = new Sprite();
		Scene.indicator.Init(sprite, new Color(1, 0, 0));
		// Setting the background colour replaces the red given to Init.
		Scene.indicator.SetBackgroundColor(new Color(0, 0, 1));
		Assert.Equal(sprite, parts[0].sprite);
		Assert.Equal(new Color(0, 0, 1), parts[1].color);
	}

	[Fact]
	public void Gift_ReadsBackWhatItSaved_AndDefaultsToCanSend()
	{
		var gift = new Gift(ItemName.HAMMER_SHARD, 2, "ann") { got = giftMode.GOT };
		var read = new Gift(gift.Serialize());
		// The date read back is Clocks.curDate, so a new Gift gets the current date whatever it
		// saved.
		Assert.Equal((ItemName.HAMMER_SHARD, 2, Clocks.curDate, "ann", giftMode.GOT), (read.name, read.count, read.date, read.reciever, read.got));
		// JSON with no mode field reads as CANSEND.
		Assert.Equal(giftMode.CANSEND, new Gift("{\"n\":\"9\",\"r\":\"bob\"}").got);
	}

	[Fact]
	public void GetGifts_GivesOneGiftAFriend_ResetsOldAsks_AndCountsTheNewOnes()
	{
		Friends.instance.friends["cid"] = new Friend { FBid = "cid" };
		Friends.instance.friends["none"] = new Friend { FBid = "" };
		Gift gift = GiftOf("cid");
		Assert.Contains(gift.name, Gifts.instance.giftSettings.Select(s => s.name));
		// An ask dated in the past goes back to CANSEND on the next getGifts.
		gift.got = giftMode.CANASK;
		gift.date = "2000-01-01";
		int raised = -1;
		System.Action<int> handler = n => raised = n;
		Gifts.NewLogsCountChangedEvent += handler;
		List<Gift> gifts = Gifts.getGifts();
		Gifts.NewLogsCountChangedEvent -= handler;
		Assert.Equal(giftMode.CANSEND, gift.got);
		Assert.Equal(Friends.instance.friends.Values.Count(f => f.FBid != ""), gifts.Count(g => g.reciever != Profile.UserId));
		// The list comes back sorted by mode, and the changed-count event carries the number of
		// gifts not yet got.
		Assert.Equal(gifts.OrderBy(g => g.got).Select(g => g.got), gifts.Select(g => g.got));
		Assert.Equal(gifts.Count(g => g.got != giftMode.GOT), Gifts.newItemsCount);
		Assert.Equal(Gifts.newItemsCount, raised);
	}

	[Fact]
	public void Send_SendsACanSendGiftToTheServer_AndNothingElse()
	{
		Gift gift = GiftOf("ann");
		gift.got = giftMode.CANSEND;
		gift.date = "2000-01-01";
		int sent = ServerDataTransfer.sentGifts.Count;
		Gifts.Send(gift);
		// The server record holds the receiver and the item as an int, and the gift moves to
		// CANASK with today's date.
		Assert.Equal(("ann", (int)gift.name), ServerDataTransfer.sentGifts.Last());
		Assert.Equal((giftMode.CANASK, Clocks.curDate), (gift.got, gift.date));
		// A second send adds nothing because the gift is no longer CANSEND.
		Gifts.Send(gift);
		Assert.Equal(sent + 1, ServerDataTransfer.sentGifts.Count);
	}

	[Fact]
	public void Ask_TakesTheSettingAskedFor()
	{
		Gift gift = GiftOf("bob");
		Gifts.Ask(gift, ItemName.HAMMER_SHARD);
		Assert.Equal((ItemName.HAMMER_SHARD, 2), (gift.name, gift.count));
	}

	[Fact]
	public void Recieve_AddsResourcesByCapacity_OthersByCount_AdminGiftsAndLeaves()
	{
		Gift gift = GiftOf("ann");
		Gifts.Ask(gift, ItemName.WOOD);
		gift.got = giftMode.CANASK;
		int wood = Scene.wood.count;
		Gifts.Recieve(gift);
		// Wood arrives as 50 and shard gifts arrive as their count of 2, which shows the two kinds
		// of item are counted in different ways.
		Assert.Equal(wood + 50, Scene.wood.count);
		Assert.Equal(giftMode.CANSEND, gift.got);
		// Once back in CANSEND, receiving again adds no wood.
		Gifts.Recieve(gift);
		Assert.Equal(wood + 50, Scene.wood.count);
		Gifts.Ask(gift, ItemName.HAMMER_SHARD);
		gift.got = giftMode.CANASK;
		int hammers = Scene.hammers.count;
		Gifts.Recieve(gift);
		Assert.Equal(hammers + 2, Scene.hammers.count);

		// Entries read as sender,item:count; of the three, only the item 1 with count 7 becomes an
		// admin gift, and Single checks that.
		Gifts.GiftsLoaded("shop,1:7|shop,1:0|shop,99:5");
		Gift admin = Gifts.getGifts().Single(g => g.got == giftMode.ADMIN);
		int coins = Scene.coins.count;
		Gifts.Recieve(admin);
		Assert.Equal(coins + 7, Scene.coins.count);
		// Receiving an admin gift removes it from the list.
		Assert.DoesNotContain(admin, Gifts.getGifts());
	}

	[Fact]
	public void SerializeThenDeSerialize_GivesTheSameList()
	{
		// Both sides are sorted, so only the set of gifts is compared and not their order.
		string[] before = Gifts.getGifts().Select(g => g.Serialize()).OrderBy(s => s).ToArray();
		Gifts.Serialize();
		Gifts.getGifts()[0].count = 1000;
		// The count changed after Serialize is dropped because DeSerialize reloads the saved list.
		Gifts.DeSerialize();
		Assert.Equal(before, Gifts.getGifts().Select(g => g.Serialize()).OrderBy(s => s));
	}

	[Fact]
	public void GiftsLoaded_AddsAdminGifts_AndMarksFriendsGiftsGot()
	{
		Gift gift = GiftOf("bob");
		gift.got = giftMode.CANSEND;
		string before = string.Join(",", Gifts.getGifts().Select(g => g.Serialize()));
		// An empty string and a zero flag for bob leave every gift unchanged.
		Gifts.GiftsLoaded("");
		Gifts.GiftsLoaded("bob,0");
		Assert.Equal(before, string.Join(",", Gifts.getGifts().Select(g => g.Serialize())));
		Gifts.GiftsLoaded("shop,9:40|bob,1");
		Assert.Equal(giftMode.GOT, gift.got);
		// The admin gift from shop,9:40 goes to the front of the list as 40 wood for the user.
		Gift admin = Gifts.getGifts()[0];
		Assert.Equal((giftMode.ADMIN, ItemName.WOOD, 40, Profile.UserId), (admin.got, admin.name, admin.count, admin.reciever));
		Gifts.Recieve(admin);
	}

	static void ShortCrews()
	{
		foreach (EntityShip ship in new[] { Scene.sloop, Scene.galley })
		{
			// The sloop ends four short and the galley three short, and both are idle, so each
			// shows a reinforce row.
			ship.soldiers = ship.capacity - (ship == Scene.sloop ? 4 : 3);
			ship.processing = processingType.NONE;
		}
	}

	static string[] Rows() => Scene.window.itemsContainer.GetComponentsInChildren<SolderReinforceItem>(true)
		.Select(r => string.Join(" ", r.GetComponentsInChildren<Text>(true).Select(t => t.text))).ToArray();

	[Fact]
	public void ReinforceWindow_ShowsARowAShipShortOfSoldiers_TheWaitAndThePrices()
	{
		ShortCrews();
		UIReinforceWindow.Show(false);
		UIReinforceWindow w = Scene.window;
		Assert.True(w.gameObject.activeSelf && w.confirmButton.activeSelf);
		Assert.Equal(("Reinforce", "Instant", "0:06", "50", "8"), (w.headerText.text, w.instantButtonText.text, w.timeText.text, w.coinsPriceText.text, w.rubiesPriceText.text));
		// Each row shows how many soldiers are missing and the wait for them. The window's total
		// of 0:06 is the longer wait, not the sum.
		Assert.Equal(new[] { "4 0:04", "3 0:06" }, Rows());
		w.Close();
		Scene.galley.processing = processingType.REINFORCE;
		UIReinforceWindow.Show(true);
		Assert.Equal(("Speed up", "0:04", "8"), (w.headerText.text, w.timeText.text, w.rubiesPriceText.text));
		Assert.False(w.confirmButton.activeSelf);
		w.Close();
	}

	[Fact]
	public void ReinforceButtons_PayAndFillTheCrews_OrTakeNothingWhenShort()
	{
		UIReinforceWindow w = Scene.window;
		ShortCrews();
		// 49 coins is one short of the price of 50, so nothing is paid or started and the dock
		// sign stays on.
		Scene.coins.count = 49;
		UIReinforceWindow.Show(false);
		w.ButtonPressed(WindowEvent.BUY_CONFIRM);
		Assert.Equal((49, processingType.NONE), (Scene.coins.count, Scene.sloop.processing));
		Assert.True(Scene.dock.reinforceSign.activeSelf);

		Scene.coins.count = 60;
		UIReinforceWindow.Show(false);
		w.ButtonPressed(WindowEvent.BUY_CONFIRM);
		Assert.Equal(10, Scene.coins.count);
		Assert.False(w.gameObject.activeSelf);
		Assert.Empty(Rows());
		Assert.False(Scene.dock.reinforceSign.activeSelf);
		Assert.Equal(processingType.REINFORCE, Scene.galley.processing);
		Frames(4);
		// After 4 s the sloop is full at 10 while the galley, still reinforcing, is at 5. Two more
		// seconds fill the galley to 8 and it goes idle.
		Assert.Equal((10, 5), (Scene.sloop.soldiers, Scene.galley.soldiers));
		Frames(2);
		Assert.Equal((8, processingType.NONE), (Scene.galley.soldiers, Scene.galley.processing));

		ShortCrews();
		Scene.rubies.count = 7;
		UIReinforceWindow.Show(true);
		w.ButtonPressed(WindowEvent.INSTANT);
		// 7 rubies is below the instant price of 8, so nothing changes. With 10 rubies, 8 are paid
		// and both crews fill at once.
		Assert.Equal((7, 6), (Scene.rubies.count, Scene.sloop.soldiers));
		Scene.rubies.count = 10;
		UIReinforceWindow.Show(true);
		w.ButtonPressed(WindowEvent.INSTANT);
		Assert.Equal((2, 10, 8), (Scene.rubies.count, Scene.sloop.soldiers, Scene.galley.soldiers));
	}

	[Fact]
	public void Ballista_DamageFallsOffWithDistance_AndNothingOutOfItsRangeDrawsAShot()
	{
		EntityBallistae ballista = Scene.ballista;
		Scene.nearMob.health = Scene.farMob.health = Scene.outMob.health = 100;
		ballista.shootTimer = 0;
		ballista.damageRadius = 2;
		Frames(2);
		// After two seconds the ballista is attacking the near mob and its shot timer has just
		// reset.
		Assert.Equal((EntityDefender.DefenderAIState.ATTACK, 0f, Scene.nearMob), (ballista.AIState, ballista.shootTimer, ballista.target));
		Frames(0.5f);
		// The Troll stands 2 from where the bolt lands, the Goblin 3.
		Assert.Equal((35, 35, 100), (Scene.nearMob.health, Scene.farMob.health, Scene.outMob.health));
		ballista.damageRadius = 0.5f;
		Scene.nearMob.health = 0;
		Scene.farMob.health = 100;
		Frames(2.5f);
		// With the radius shrunk and the near mob dead, the next bolt takes 30 from the far mob.
		Assert.Equal(70, Scene.farMob.health);
		Scene.farMob.health = 0;
		Scene.nearMob.health = 100;
		Scene.nearMob.mapPosition = new Point(1, 0);
		Frames(4);
		Scene.nearMob.mapPosition = new Point(3, 0);
		Assert.Null(ballista.target);
		// With no target the timer keeps counting past the reload time, and no health is lost.
		Assert.True(ballista.shootTimer >= ballista.reloadTime);
		Assert.Equal((100, 100), (Scene.nearMob.health, Scene.outMob.health));
	}

	[Fact]
	public void UnitsGroupFlag_TakesItsGroupColourAndPlace_AndComesBackFromThePool()
	{
		UnitsGroupFlag flag = UnitsGroupFlag.InstantiateorGetFromPool(Scene.flagPrefab);
		SpriteRenderer color = flag.GetComponentsInChildren<SpriteRenderer>(true)[0];
		flag.Init(0, new Vector3(1, 2, 3), null);
		// Group 0 is red and, with no ship given, sits at the position passed in.
		Assert.Equal((new Color(1, 0, 0), new Vector3(1, 2, 3), 0), (color.color, flag.transform.position, flag.GroupId));
		flag.Init(1, new Vector3(1, 2, 3), Scene.galley);
		// Group 1 is blue, and with a ship the flag moves to the ship's Zero point instead of the
		// given position.
		Assert.Equal((new Color(0, 0, 1), Scene.galley.Zero.position), (color.color, flag.transform.position));
		flag.Destroy();
		Assert.False(flag.gameObject.activeSelf);
		// Destroy only deactivates the flag, and the next request reuses and reactivates it.
		Assert.Same(flag, UnitsGroupFlag.InstantiateorGetFromPool(Scene.flagPrefab));
		Assert.True(flag.gameObject.activeSelf);
		flag.Destroy();
		Object.Destroy(flag.gameObject);
		// Once its GameObject is destroyed, the pool hands out a new flag.
		UnitsGroupFlag fresh = UnitsGroupFlag.InstantiateorGetFromPool(Scene.flagPrefab);
		Assert.NotSame(flag, fresh);
		Assert.True(fresh.gameObject.activeSelf);
	}

	[Fact]
	public void VictoryItemsData_GivesTheListedEntry_OrANeutralNone()
	{
		var data = new VictoryItemsData();
		// WOOD is entry 1 of the default list.
		Assert.Same(data.victoryResourceData[1], data.GetVictoryResourceDataByItemName(ItemName.WOOD));
		VictoryResourceData none = data.GetVictoryResourceDataByItemName(ItemName.RUBY);
		// An item not in the list gets a NONE entry with all three factors at 1.
		Assert.Equal((ItemName.NONE, 1f, 1f, 1f), (none.itemType, none.X, none.Y, none.Z));
	}

	[Fact]
	public void VillageVictoryItemsCoef_GivesTheListedR_OrOne()
	{
		var coef = new VillageVictoryItemsCoef { coefR = new[] { new VillageCoefR(ItemName.STONE, 0.5f) } };
		// STONE has its listed factor of 0.5, and IRON, which is not listed, falls back to 1.
		Assert.Equal((0.5f, 1f), (coef.GetRCoefByItem(ItemName.STONE), coef.GetRCoefByItem(ItemName.IRON)));
	}
}
