/*
 * Builds the Menu scene. After Basics, it lays out the ship carousel with its dots and arrows, the
 * level display and upgrade button, the start, shop and back buttons, the lock panel for ships not
 * yet bought, the resource labels, the power meter with its panel, a confirmation panel, the
 * tabbed shop and the helper picker with its two slots. Panels come from the shared Panel helper
 * and are wired to each other after creation: the shop, for example, is handed to MenuButtons and
 * AreYouSure only once it exists. Item, Helper, Stars, Tab and Slot stamp out the repeated shop
 * rows and buttons with prices and positions derived from their index.
 */
using UnityEngine;

public static partial class Scenes
{
	// ---------------------------------------------------------------- Menu (hangar and shop)

	static void MenuScene()
	{
		AdManager ad;
		UIManager ui;
		LoadingCamera loading;
		// Basics also supplies the UI cameras; two of them are handed to the background slices
		// below.
		Basics(out ad, out ui, out loading);

		// The two black backgrounds are identical except for the UI camera each BackGroundSetup is
		// tied to.
		Add<BackGroundSetup>(Sliced("BackGround02", null, "Black").gameObject).targerCamera = ui.Camera02;
		Add<BackGroundSetup>(Sliced("BackGround03", null, "Black").gameObject).targerCamera = ui.camera03;

		// Ship choice: the strip, its dots, the arrows, the info, level bar and bullet.
		var players = Go("Players", null, 0, 5);
		Add<Players>(players);
		var strip = Add<PlayersMoveTo>(players);
		strip.targerTime = 0.3f;
		var dots = new Transform[4];
		// The ship sprites sit 40 apart on the strip (x 0, 40, 80, 120). The dots have no parent
		// and sit at world x -6, -2, 2 and 6 at y -8.
		for (int i = 0; i < 4; i++)
		{
			Sprite("Ship0" + (i + 1), players, "Player0" + (i + 1), 40 * i);
			dots[i] = Sprite("Dot0" + (i + 1), null, "Dot", -6 + 4 * i, -8).transform;
		}
		strip.dot01 = dots[0];
		strip.dot02 = dots[1];
		strip.dot03 = dots[2];
		strip.dot04 = dots[3];
		// The marker starts on the first dot, at (-6, -8).
		strip.targer = Sprite("DotMark", null, "DotOn", -6, -8).gameObject;

		var arrows = Go("PlayersGroup");
		var group = Add<PlayersGroup>(arrows);
		// The two arrows are at x -16 and x 16, level with the ships at y 5.
		group.selectButton01 = Button("Select01", arrows, -16, 5, 5, 6);
		group.selectButton02 = Button("Select02", arrows, 16, 5, 5, 6);
		group.selectTips = Text("SelectTips", arrows, "More ships this way", 8, 12).gameObject;

		var info = Go("PlayerInfo", null, 0, -12);
		// All four info texts sit at the same spot.
		var infos = Add<PlayerInfoSwitch>(info);
		infos.info01 = Text("Info01", info, "Ship 1").gameObject;
		infos.info02 = Text("Info02", info, "Ship 2").gameObject;
		infos.info03 = Text("Info03", info, "Ship 3").gameObject;
		infos.info04 = Text("Info04", info, "Ship 4").gameObject;

		var point = Go("LevelPoint", null, -10, -17);
		var level = Add<LevelPoint>(point);
		level.levelPoints = Add<tk2dTiledSprite>(Go("LevelPoints", point)).gameObject;
		level.levelCount = Text("LevelCount", point).gameObject;
		var bullet = Go("LevelBullet", null, 10, -17);
		Add<tk2dSprite>(bullet);
		Add<LevelBulletSwitch>(bullet);

		// Ship level-up.
		var levelUp = Go("LevelUp", null, 0, -24);
		// LevelUpButton lives on the parent. The 12 by 4 collider it drives is the child below.
		var levelUpButton = Add<LevelUpButton>(levelUp);
		var upgrade = Button("LevelUpButton", levelUp, 0, 0, 12, 4);
		levelUpButton.button = upgrade;
		levelUpButton.buttonGround = Sliced("LevelUpGround", upgrade, "Button01").gameObject;
		levelUpButton.screwText = Text("LevelUpPrice", upgrade).gameObject;
		var glow = Go("LevelUpGlow", null, 0, 5);
		// The glow's animator starts on a clip named LevelUpGlow.
		Add<tk2dSpriteAnimator>(Go("Glow", glow)).defaultClip = "LevelUpGlow";
		Sound(glow);
		Add<LevelUpGlow>(glow);
		Add<TapToUpgrade>(Sprite("TapToUpgrade", null, "TapToUpgrade", 8, -21).gameObject);

		// Start, shop and back.
		var menu = Go("MenuButtons");
		// shopSwitch is filled in further down, once the shop panel exists.
		var menuButtons = Add<MenuButtons>(menu);
		// The start button is also handed to the lock group as its playerButton.
		var start = Button("StartButton", menu, 0, -30, 14, 5);
		var startSwitch = Add<StartButtonSwitch>(start);
		startSwitch.letUsGo = Text("LetUsGo", start, "Let's go").gameObject;
		startSwitch.lowPower = Text("StartLowPower", start, "Low power").gameObject;
		startSwitch.button = Sliced("StartGround", start, "Button").gameObject;
		Button("ShopButton", menu, 15, -30, 6, 4);
		Button("BackButton", menu, -16, 31, 5, 4);

		// Ship unlock: the lock panel slides up over the level-up button while the ship is not bought.
		var locker = Go("PlayerLock", null, 0, -50);
		// LockTarget at y -24 matches the LevelUp position, 26 units above the locker at -50.
		Sound(locker);
		var lockGroup = Add<PlayerLockGroup>(locker);
		lockGroup.upgradeLock = Sprite("UpgradeLock", locker, "Lock", 0, 4).gameObject;
		// The lock icon starts at zero scale.
		lockGroup.upgradeLock.transform.localScale = Vector3.zero;
		lockGroup.playerButton = start;
		lockGroup.upgradeButton = upgrade;
		var unlock = Button("UnlockButton", locker, 0, 0, 12, 4);
		lockGroup.buttonGround = Sliced("UnlockGround", unlock, "Button02");
		lockGroup.countText = Text("UnlockPrice", unlock).gameObject;
		lockGroup.targer = Go("LockTarget", null, 0, -24).transform;

		// Figures.
		Label("AllCoins", null, GameCount.type.allCoins, -12, 31);
		// The labels form two rows at y 31 and y 27. The PowerMeter at (6, 31) sits between
		// AllScrew and PowerText.
		Label("AllScrew", null, GameCount.type.allScrew, -4, 31);
		Label("BestDistance", null, GameCount.type.bestDistance, 0, 27);
		Label("BigCount", null, GameCount.type.superBulletBigCount, -12, 27);
		Label("BatteryLabel", null, GameCount.type.battery, 12, 27);
		Label("PowerText", null, GameCount.type.power, 12, 31);
		Add<PowerWarning>(Sprite("PowerWarning", null, "PowerWarning", 0, 22).gameObject).time = 0.3f;

		// Power meter, its battery button and the PowerEditor panel, whose buttons send Battery up to it.
		var meter = Go("PowerMeter", null, 6, 31);
		Add<tk2dClippedSprite>(Go("PowerClip", meter)).SetSprite("Power");
		var power = Add<AddBatteryPower>(meter);
		// The meter's target time is 30.
		power.targerTime = 30;
		var addBattery = Button("AddBattery", meter, 8, 0, 4, 4);
		Add<AddBatteryButtonSwitch>(addBattery).sprite = Sprite("AddBatteryIcon", addBattery, "AddBattery").gameObject;
		GameObject powerGroup;
		// The PowerEditor panel is a child of the meter, and VideoEditor sits on the panel root.
		var powerEditor = Panel("PowerEditor", meter, out powerGroup);
		Add<VideoEditor>(powerEditor.gameObject);
		Add<ButtonColliderSwitch>(Button("UseBattery", powerGroup, 0, -6, 12, 4));
		power.timeText = Text("CountDown", powerGroup, "", 0, 4).gameObject;
		var bar = Go("PowerBar", powerGroup);
		Add<tk2dClippedSprite>(Go("PowerBarClip", bar)).SetSprite("Power");
		// This is the menu copy of BatteryPower; the Level scene's copy keeps the default.
		Add<BatteryPower>(bar).isMenu = true;
		Add<MenuCount>(Text("BatteryCount", powerGroup, "", 8, -6).gameObject)._type = MenuCount.type.batterCount;

		// Infos builds a fresh panel and returns its GroupScaleTo. GetComponent reaches the
		// BatteryInfoSwitch added on that same object.
		power.infoSwitch = Infos().GetComponent<BatteryInfoSwitch>();

		// Confirmation panel.
		GameObject sureGroup;
		// Both messages sit at the centre of the group, and the OK button sits 6 units below.
		var sure = Panel("AreYouSure", null, out sureGroup);
		var areYouSure = Add<AreYouSure>(sure.gameObject);
		areYouSure.areYouSureText = Text("AreYouSureText", sureGroup, "Are you sure?").gameObject;
		areYouSure.notEnoughText = Text("NotEnoughText", sureGroup, "Not enough").gameObject;
		Button("OkButton", sureGroup, 0, -6, 10, 4);

		// Shop with its three tabs, and the helper picker.
		GameObject shopGroup;
		// The shop's three content groups become the tab targets. GetCoins is added on its own
		// group.
		var shopScale = Panel("Shop", null, out shopGroup);
		var shop = Add<ShopSwitch>(shopScale.gameObject);
		shop.smallPlayer = Go("SmallPlayers", shopGroup);
		shop.items = Go("Items", shopGroup);
		shop.getCoins = Go("GetCoins", shopGroup);
		Add<GetCoins>(shop.getCoins);
		// The tabs run along y 24 at x -12, 0 and 12. They share that row with the panel's close
		// button at x 16.
		Tab("SmallPlayerTab", shopGroup, shop.smallPlayer, -12);
		Tab("ItemTab", shopGroup, shop.items, 0);
		Tab("GetCoinsTab", shopGroup, shop.getCoins, 12);
		// The coins button is parented to the shop panel, and its getCoins field holds that same
		// panel's transform.
		Add<GetCoinsButtonSwitch>(Button("AddCoinsButton", shopScale.gameObject, -4, 27, 4, 4)).getCoins = shopScale.transform;
		menuButtons.shopSwitch = shop;
		areYouSure.shopScale = shopScale;
		areYouSure.shopSiwtch = shop;

		// ChongJiBo is listed without stars and with one counter. The next three cost 100 and have
		// stars plus two counters, and ScoreLevel costs 500 with stars and no counter.
		Item(shop.items, "ChongJiBo", 12, ItemButton.type.ChongJiBo, 300, null, MenuCount.type.chongJiBo);
		Item(shop.items, "SpeedUp", 6, ItemButton.type.speedUP, 100, StarsSetUp.type.speedUp, MenuCount.type.speedupCount, MenuCount.type.SpeedUpNextCount);
		Item(shop.items, "Magnet", 0, ItemButton.type.magnet, 100, StarsSetUp.type.magnet, MenuCount.type.magnetCount, MenuCount.type.magnetNextCount);
		Item(shop.items, "SuperBullet", -6, ItemButton.type.superBullet, 100, StarsSetUp.type.superBullet, MenuCount.type.superBulletCount, MenuCount.type.superBulletNextCount);
		Item(shop.items, "ScoreLevel", -12, ItemButton.type.scoreLevel, 500, StarsSetUp.type.scoreLevel);

		// Helpers are stacked at y 16 - 5n: 11 for n = 1, down to -19 for n = 7.
		for (int n = 1; n <= 7; n++) Helper(shop.smallPlayer, n);

		GameObject selectGroup;
		// The helper picker is a panel inside the shop, and the shop keeps it as SmallPlayerScale.
		var select = Panel("SelectSmallPlayer", shopScale.gameObject, out selectGroup);
		shop.SmallPlayerScale = select;
		Button("GetMoreButton", selectGroup, 0, -14, 12, 4);
		for (int n = 1; n <= 7; n++)
		{
			// The entries run along y 0 at x -15 + 5n: -10 for n = 1, up to 20 for n = 7.
			// targerCount holds the helper number.
			var entry = Button("Helper0" + n, selectGroup, -15 + 5 * n, 0, 4, 4);
			Sprite("Helper0" + n + "Icon", entry, "SmallPlayer0" + n + "Icon");
			var pick = Add<SmallPlayerSelect>(entry);
			pick.targerCount = n;
			pick.locked = Sprite("Helper0" + n + "Locked", entry, "Lock").gameObject;
			pick.selected = Sprite("Helper0" + n + "Selected", entry, "Selected").gameObject;
		}

		// The two helper slots; the second is bought with coins.
		Slot("SlotLeft", SelectSmallPlayerButton.type.left, -8);
		var right = Slot("SlotRight", SelectSmallPlayerButton.type.right, 8);
		var slotLock = Go("SmallPlayerLock", null, 8, -4);
		var second = Add<SmallPlayerLock>(slotLock);
		second.targerCount = 3000;
		second.group01 = Sprite("SlotLock", slotLock, "Lock").gameObject;
		second.group02Button = right;
		// The lock's button is a child of the lock sprite, 4 units below it.
		var lockButton = Button("LockButton", second.group01, 0, -4, 6, 3);
		second.buttonGround = Sliced("LockGround", lockButton, "Button02").gameObject;
		second.countText = Text("LockPrice", lockButton).gameObject;
	}

	/// <summary>
	/// Each tab has a 10 by 4 collider at y 24. Its label text is the tab's own name, and its
	/// colour switch targets the panel it opens.
	/// </summary>
	static void Tab(string name, GameObject parent, GameObject panel, float x)
	{
		var tab = Button(name, parent, x, 24, 10, 4);
		Sliced(name + "Ground", tab, "GroundGreen");
		Text(name + "Text", tab, name);
		var colour = Add<ShopButtonColorSwitch>(tab);
		colour.yellowColor = new Color(1, 1, 0);
		colour.whiteColor = Color.white;
		colour.targer = panel;
	}

	static void Stars(GameObject item, string name, StarsSetUp.type type)
	{
		Sound(item);
		var stars = Add<StarsSetUp>(item);
		stars._type = type;
		// The five stars run from x -10 to -2 in steps of 2 at y -2, each starting at zero scale.
		var star = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			star[i] = Sprite(name + "Star" + (i + 1), item, "Star", -10 + 2 * i, -2).gameObject;
			star[i].transform.localScale = Vector3.zero;
		}
		stars.star01 = star[0];
		stars.star02 = star[1];
		stars.star03 = star[2];
		stars.star04 = star[3];
		stars.star05 = star[4];
	}

	/// <summary>A shop item: ItemButton on NAMEItem, the tap on NAMEButton, stars and MenuCount labels.</summary>
	static void Item(GameObject parent, string name, float y, ItemButton.type type, int price, StarsSetUp.type? stars, params MenuCount.type[] counts)
	{
		var item = Go(name + "Item", parent, 0, y);
		var itemButton = Add<ItemButton>(item);
		itemButton._type = type;
		itemButton.needCount = price;
		// isCoin is set to true for every shop item.
		itemButton.isCoin = true;
		// The buy button sits at x 12 on the item row, with an 8 by 3 collider.
		itemButton.button = Button(name + "Button", item, 12, 0, 8, 3);
		itemButton.buttonGround = Sliced(name + "Ground", itemButton.button, "Button01").gameObject;
		itemButton.countText = Text(name + "Price", itemButton.button).gameObject;
		// Stars are added only when a type is passed, so ChongJiBo gets none.
		if (stars.HasValue) Stars(item, name, stars.Value);
		// The first counter is named NAMECount at x 2, and any second one NAMENext at x 7.
		for (int i = 0; i < counts.Length; i++)
			Add<MenuCount>(Text(name + (i == 0 ? "Count" : "Next"), item, "", 2 + 5 * i, 0).gameObject)._type = counts[i];
	}

	/// <summary>Helper N in the shop: SmallPlayerButton on "smallPlayer0N", its unlock and upgrade taps and labels.</summary>
	static void Helper(GameObject parent, int n)
	{
		// The key is the helper's object name and the prefix of every child name.
		string key = "smallPlayer0" + n;
		var helper = Go(key, parent, 0, 16 - 5 * n);
		Sprite(key + "Icon", helper, "SmallPlayer0" + n + "Icon", -14, 0);
		var button = Add<SmallPlayerButton>(helper);
		button._type = (SmallPlayerButton.type)(n - 1);
		// Prices scale with n: helper 3 needs 1500 coins and 60 screws.
		button.needCount = 500 * n;
		button.needScrew = 20 * n;
		button.isCoin = true;
		// The unlock and upgrade buttons occupy the same spot. button.button is the unlock button,
		// and SmallPlayerTextSwitch holds both.
		var unlock = Button(key + "Unlock", helper, 12, 0, 8, 3);
		button.buttonGround01 = Sliced(key + "UnlockGround", unlock, "Button01").gameObject;
		button.countText01 = Text(key + "UnlockPrice", unlock).gameObject;
		var upgrade = Button(key + "Upgrade", helper, 12, 0, 8, 3);
		button.buttonGround02 = Sliced(key + "UpgradeGround", upgrade, "Button01").gameObject;
		button.countText02 = Text(key + "UpgradePrice", upgrade).gameObject;
		button.button = unlock;
		var labels = Add<SmallPlayerTextSwitch>(helper);
		labels.name = key;
		labels.levelName = key + "Level";
		labels.unlock = Text(key + "UnlockText", helper, "Unlock", 4, 0).gameObject;
		labels.upgrade = Text(key + "UpgradeText", helper, "Upgrade", 4, 0).gameObject;
		labels.unlockButton = unlock;
		labels.upgradeButton = upgrade;
		// The star kind is offset from smallPlayer01, so helper 4 gets smallPlayer01 + 3.
		Stars(helper, key, (StarsSetUp.type)((int)StarsSetUp.type.smallPlayer01 + n - 1));
	}

	static GameObject Slot(string name, SelectSmallPlayerButton.type type, float x)
	{
		// A slot is a 6 by 6 collider on the root at y -4, with a blank icon sprite and a Tap
		// label.
		var slot = Button(name, null, x, -4, 6, 6);
		var button = Add<SelectSmallPlayerButton>(slot);
		button._type = type;
		button.smallPlayerSprite = Sprite(name + "Icon", slot, "").gameObject;
		button.tapText = Text(name + "Tap", slot, "Tap").gameObject;
		return slot;
	}
}
