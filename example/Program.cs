// The start: plays the engine's part. Scene builds the scene's objects with the values their inspectors
// hold (blank placeholder sprites and clips); Main runs frames and does what a player does.
using System;
using System.Linq;
using System.Reflection;
using Algorithms;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects the game's scripts look for and keeps them in static fields, so that Main can
/// drive them and read them back after Build.
/// </summary>
public static class Scene
{
	public static AudioClipPlayer music;
	public static RandomAudioClipPlayer ambience;
	public static ResourceIndicator indicator;
	public static ItemInfo coins, rubies, wood, hammers;
	public static Gifts gifts;
	public static UIReinforceWindow window;
	public static EntityShip sloop, brig, galley;
	public static ShipsDock dock;
	public static ButtonInfo speedUpButton;
	public static EntityBallistae ballista;
	public static EntityBase nearMob, farMob, outMob;
	public static UnitsGroupFlag flagPrefab;

	public static void Build()
	{
		// Build runs once: the first call sets music, so any later call keeps the scene that is
		// already built.
		if (music != null) return;
		var root = new GameObject("Scene");
		// The root stays inactive while parts are added and filled. In this stub Awake still runs
		// at each Add, but OnEnable waits until the root is switched on at the end, so OnEnable
		// sees the fields set below.
		root.SetActive(false);
		// Prefabs are kept out of the running scene.
		var prefabs = Child("Prefabs", root);
		// Prefabs stays inactive under the root, so FindObjectsOfType and Host's frames skip the
		// arrow, row and flag templates even after the root is switched on.
		prefabs.SetActive(false);

		music = Add<AudioClipPlayer>("Music", root);
		music.audioClip = new AudioClip { name = "theme" };
		music.loop = music.music = true;
		ambience = Add<RandomAudioClipPlayer>("Ambience", root);
		ambience.audioClips = new[] { new AudioClip { name = "gull" }, new AudioClip { name = "wave" } };
		ambience.minTimer = 2;
		ambience.maxTimer = 4;

		indicator = Add<ResourceIndicator>("Indicator", root);
		// ResourceIndicator's icon and background are private, so Set fills them by reflection.
		// Icon is added before Background, which is the order Main reads them back in.
		Set(indicator, "icon", Add<SpriteRenderer>("Icon", indicator.gameObject));
		Set(indicator, "background", Add<SpriteRenderer>("Background", indicator.gameObject));

		Add<Game>("Game", root);
		PlayerItems items = Add<PlayerItems>("PlayerItems", root);
		coins = new ItemInfo { name = ItemName.COIN, count = 100, sprite = new Sprite { name = "coin" } };
		rubies = new ItemInfo { name = ItemName.RUBY, count = 20, sprite = new Sprite { name = "ruby" } };
		wood = new ItemInfo { name = ItemName.WOOD, category = ItemCategory.RESOURCE, maxCapacity = 500, sprite = new Sprite { name = "wood" } };
		hammers = new ItemInfo { name = ItemName.HAMMER_SHARD, category = ItemCategory.ARTIFACT, sprite = new Sprite { name = "hammer" } };
		items.items = new[] { coins, rubies, wood, hammers };
		// PlayerItems.getSprite indexes this array by WindowEvent's number, so the order must be
		// INSTANT, SPEEDUP, BUY_CONFIRM.
		items.eventSprites = new[] { new Sprite { name = "instant" }, new Sprite { name = "speedup" }, new Sprite { name = "confirm" } };
		// The player starts with 100 coins and 20 rubies. At 10 coins and 4 seconds per ruby,
		// RubiesForItems rounds each up, so 50 coins give 5 rubies and 6 seconds give 2.
		items.coinsPerRuby = 10;
		items.secondsPerRuby = 4;

		// The social sign-in is not here: the friends are filled as it would.
		Profile.UserId = "me";
		Friends friends = Add<Friends>("Friends", root);
		foreach (string id in new[] { "ann", "bob" })
			friends.friends[id] = new Friend { FBid = id };
		gifts = Add<Gifts>("Gifts", root);
		gifts.giftSettings = new[] { new ItemType(ItemName.WOOD, 10), new ItemType(ItemName.HAMMER_SHARD, 2) };

		Ships ships = Add<Ships>("Ships", root);
		// The sloop lacks 4 of 10, so UnitReviveCost gives 20 coins and 4 seconds. The brig is
		// full, so ShipsDock.LackingShips leaves it out. The galley lacks 3, giving 30 coins and 6
		// seconds, so FillUnits would charge 50 coins for both.
		sloop = Ship("Sloop", root, 10, 6, 5, 1);
		brig = Ship("Brig", root, 20, 20, 5, 1);
		galley = Ship("Galley", root, 8, 5, 10, 2);
		ships.ships.AddRange(new[] { sloop, brig, galley });
		dock = Add<ShipsDock>("Dock", root);
		// CheckLackingUnits shows this sign while some lacking ship is not yet reinforcing.
		dock.reinforceSign = Child("Sign", dock.gameObject);

		window = Add<UIReinforceWindow>("ReinforceWindow", root);
		GameObject w = window.gameObject;
		// The window starts hidden, and since its activeSelf is false it stays inactive when the
		// root is switched on.
		w.SetActive(false);
		window.itemsContainer = Child("Items", w);
		window.headerText = Add<Text>("Header", w);
		window.confirmButton = Child("Confirm", w);
		window.instantButton = Child("Instant", w);
		window.instantButtonText = Add<Text>("Label", window.instantButton);
		window.rubiesPriceText = Add<Text>("Rubies", window.instantButton);
		window.coinsPriceText = Add<Text>("Coins", window.confirmButton);
		window.timeText = Add<Text>("Time", w);
		window.itemPrefab = Add<SolderReinforceItem>("Row", prefabs);
		GameObject row = window.itemPrefab.gameObject;
		Set(window.itemPrefab, "faceSprite", Add<Image>("Face", row));
		Set(window.itemPrefab, "count", Add<Text>("Count", row));
		Set(window.itemPrefab, "timeLabel", Add<Text>("Time", row));
		// GetComponentsInChildren lists the button object's own Image before its children's, so
		// Main's index 1 is the Icon and Text index 0 is the Price.
		speedUpButton = new ButtonInfo { button = Add<Image>("SpeedUp", root).gameObject };
		Add<Image>("Icon", speedUpButton.button);
		Add<Text>("Price", speedUpButton.button);

		ballista = Add<EntityBallistae>("Ballista", root);
		ballista.entityType = EntityTypes.HOUSE;
		ballista.damagePower = 100;
		ballista.blindRadius = 1;
		ballista.attackRadius = 5;
		ballista.damageRadius = 0.5f;
		ballista.reloadTime = 2;
		ballista.ammoPosition = Child("Ammo", ballista.gameObject).transform;
		ballista.ammoPosition.position = new Vector3(0, 1, 0);
		ballista.ammoPrefab = Add<Arrow>("Arrow", prefabs);
		ballista.ammoPrefab.speed = 10;
		// The mobs lie on the x axis at 3, 5 and 6 cells, and the ballista keeps the default cell
		// (0,0). With blindRadius 1 and attackRadius 5, EntityDefender's scan accepts the Orc and
		// the Troll and keeps the nearer Orc. The Goblin at 6 is out of range.
		nearMob = Mob("Orc", root, 3);
		// 65 is below damagePower 100, so one hit of that much leaves the Orc at -35. The scan
		// then skips it, since its health is no longer above 0.
		nearMob.health = 65;
		farMob = Mob("Troll", root, 5);
		outMob = Mob("Goblin", root, 6);

		Controllers controllers = Add<Controllers>("Controllers", root);
		controllers.atackController = Add<AttackController>("Attack", root);
		// GetSoldiersGroupColor indexes this by group id, so only groups 0 and 1 have a color.
		// Group 1, which Main uses, is blue.
		controllers.atackController.groupColors = new[] { new Color(1, 0, 0), new Color(0, 0, 1) };
		flagPrefab = Add<UnitsGroupFlag>("Flag", prefabs);
		Set(flagPrefab, "colorSprite", Add<SpriteRenderer>("Color", flagPrefab.gameObject));

		root.SetActive(true);
	}

	/// <summary>
	/// The new object is active itself, so it is live only while its parent is.
	/// </summary>
	static GameObject Child(string name, GameObject parent)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent.transform);
		return g;
	}

	static T Add<T>(string name, GameObject parent) where T : Component, new() => Child(name, parent).AddComponent<T>();

	/// <summary>
	/// field must be a private instance field declared on the component's own class, because
	/// GetField finds no private field of a base class. A name it cannot find gives null, and
	/// SetValue then throws a NullReferenceException.
	/// </summary>
	static void Set(object component, string field, object value) =>
		component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);

	static EntityShip Ship(string name, GameObject root, int capacity, int soldiers, int reviveCoins, int reviveSeconds)
	{
		EntityShip ship = Add<EntityShip>(name, root);
		ship.entityType = EntityTypes.SHIP;
		ship.Zero = Child("Zero", ship.gameObject).transform;
		ship.Zero.position = new Vector3(capacity, 0, 0);
		ship.capacity = capacity;
		ship.soldiers = soldiers;
		ship.mySoldersType = new SoldersType { solderType = SolderType.RIFLEMAN, spriteFace = new Sprite { name = "rifleman" }, reviveCoins = reviveCoins, reviveSeconds = reviveSeconds };
		return ship;
	}

	/// <summary>
	/// mapPosition and the transform's position get the same cell count. EntityDefender measures
	/// map cells, while Arrow measures world distance to its aim, so both must agree.
	/// </summary>
	static EntityBase Mob(string name, GameObject root, int cells)
	{
		EntityBase mob = Add<EntityBase>(name, root);
		mob.entityType = EntityTypes.MOB;
		mob.health = 100;
		mob.mapPosition = new Point(cells, 0);
		mob.transform.position = new Vector3(cells, 0, 0);
		return mob;
	}
}

public static class Program
{
	public static void Main()
	{
		Scene.Build();
		Console.WriteLine("music played: " + Played(Scene.music.GetComponent<AudioSource>()) + ", loop " + Scene.music.GetComponent<AudioSource>().loop);

		Scene.indicator.Init(Scene.wood, new Color(0, 1, 0));
		SpriteRenderer[] indicator = Scene.indicator.GetComponentsInChildren<SpriteRenderer>(true);
		// GetComponentsInChildren lists the object's own renderers first, then Icon's, then
		// Background's, in the order they were added.
		Console.WriteLine("indicator: " + indicator[0].sprite.name + " on " + indicator[1].color);

		VictoryResourceData victory = new VictoryItemsData().GetVictoryResourceDataByItemName(ItemName.WOOD);
		Console.WriteLine("victory factors of WOOD: " + victory.X + ", " + victory.Y + ", " + victory.Z);
		var village = new VillageVictoryItemsCoef { coefR = new[] { new VillageCoefR(ItemName.STONE, 0.5f) } };
		Console.WriteLine("village r of STONE: " + village.GetRCoefByItem(ItemName.STONE) + ", of IRON: " + village.GetRCoefByItem(ItemName.IRON));

		// First throws if no gift has the reciever "ann".
		Gift gift = Gifts.getGifts().First(g => g.reciever == "ann");
		Gifts.Ask(gift, ItemName.WOOD);
		Gifts.Send(gift);
		// sentGifts holds each (reciever, item) pair in the order sent.
		Console.WriteLine("server got gifts: " + string.Join(", ", ServerDataTransfer.sentGifts));
		Gifts.Recieve(gift);
		Gifts.GiftsLoaded("shop,1:50|bob,0");
		Gifts.Recieve(Gifts.getGifts().First(g => g.got == giftMode.ADMIN));
		Console.WriteLine("gifts: " + Gifts.Serialize());
		Gifts.DeSerialize();
		Console.WriteLine("restored: " + string.Join(", ", Gifts.getGifts().Select(g => g.reciever + " " + g.name + " " + g.count + " " + g.got)));
		Console.WriteLine("new gifts: " + Gifts.newItemsCount + "; items: wood " + Scene.wood.count + ", coins " + Scene.coins.count);

		UIReinforceWindow.Show(false);
		PrintWindow();
		Scene.window.ButtonPressed(WindowEvent.BUY_CONFIRM);
		Console.WriteLine("confirmed: coins " + Scene.coins.count + ", window open " + Scene.window.gameObject.activeSelf + ", dock sign " + Scene.dock.reinforceSign.activeSelf);
		Scene.speedUpButton.Init(WindowEvent.SPEEDUP, Scene.galley);
		Console.WriteLine("speed-up button: " + Scene.speedUpButton.button.GetComponentsInChildren<Image>(true)[1].sprite.name + ", price " + Scene.speedUpButton.button.GetComponentsInChildren<Text>(true)[0].text);

		// Twenty frames of 0.25 s move Time.time on by exactly 5 s, since 0.25 is exact in binary.
		// Each frame runs Update on active objects, then the coroutines that are due.
		for (int i = 0; i < 20; i++)
			Host.Frame(0.25f);
		Console.WriteLine("after 5 s: ambience played " + Played(Scene.ambience.GetComponent<AudioSource>()));
		Console.WriteLine("ballista: Orc (3 cells) " + Scene.nearMob.health + ", Troll (5 cells) " + Scene.farMob.health + ", Goblin (6 cells) " + Scene.outMob.health + ", state " + Scene.ballista.AIState);
		Console.WriteLine("crews: sloop " + Scene.sloop.soldiers + ", galley " + Scene.galley.soldiers);

		UIReinforceWindow.Show(true);
		PrintWindow();
		Scene.window.ButtonPressed(WindowEvent.INSTANT);
		Console.WriteLine("instant: rubies " + Scene.rubies.count + ", galley " + Scene.galley.soldiers + ", dock sign " + Scene.dock.reinforceSign.activeSelf);

		UnitsGroupFlag flag = UnitsGroupFlag.InstantiateorGetFromPool(Scene.flagPrefab);
		flag.Init(1, default(Vector3), Scene.galley);
		Console.WriteLine("flag of group 1: " + flag.GetComponentsInChildren<SpriteRenderer>(true)[0].color + " at " + flag.transform.position);
		flag.Destroy();
		Console.WriteLine("flag pooled, then taken back: " + (UnitsGroupFlag.InstantiateorGetFromPool(Scene.flagPrefab) == flag) + ", active " + flag.gameObject.activeSelf);
	}

	/// <summary>
	/// Gives the names of the clips the source has played, oldest first, joined by spaces.
	/// </summary>
	static string Played(AudioSource source) => string.Join(" ", source.played.Select(c => c.name));

	static void PrintWindow()
	{
		UIReinforceWindow w = Scene.window;
		Console.WriteLine("window: " + w.headerText.text + ", confirm shown " + w.confirmButton.activeSelf + ", time " + w.timeText.text + ", coins " + w.coinsPriceText.text + ", " + w.instantButtonText.text + " for rubies " + w.rubiesPriceText.text);
		// With false, inactive rows are skipped, and nothing is returned while the container or
		// the window is inactive.
		foreach (SolderReinforceItem row in w.itemsContainer.GetComponentsInChildren<SolderReinforceItem>(false))
			Console.WriteLine("  row: " + string.Join(" ", row.GetComponentsInChildren<Text>(false).Select(t => t.text)));
	}
}
