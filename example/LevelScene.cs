/*
 * Builds the Level01 scene. Basics runs first and supplies the camera, AdManager and UIManager;
 * LevelScene then creates the scrolling ground and cloud, two SpawnPools, a set of inactive
 * prefabs, the boost picker, four ships, the enemy rows, the HUD, the pause panel and the result
 * screen. The steps run bottom-up because a field can only be given an object that already exists:
 * effects and popups come before the pickups, bullets and enemies that store them, and those come
 * before the ships and emitters that hold them. Each static helper below builds one object with
 * its children and returns it as the type of field it will fill.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;

public static partial class Scenes
{
	// ---------------------------------------------------------------- Level01 (the run and its result screen)

	static void LevelScene()
	{
		AdManager ad;
		UIManager ui;
		LoadingCamera loading;
		// Basics has to run first: ad and ui are handed to the pause panel and to both Buttons
		// calls further down.
		Basics(out ad, out ui, out loading);

		// The ground's tiled sprite is sized 640 by 1136. The ChangJing scroller on the parent
		// moves at speed 2, and the cloud root at (-8, 20) moves at speed -6.
		var ground = Go("ChangJing");
		Add<tk2dTiledSprite>(Go("GroundSprite", ground)).dimensions = new Vector2(640, 1136);
		Add<ChangJing>(ground).moveSpeed = 2;
		Add<ChangJingSwitch>(ground);
		var cloud = Go("Cloud", null, -8, 20);
		Sprite("CloudSprite", cloud, "Cloud");
		Add<CloudMove>(cloud).moveSpeed = -6;

		// These pool names are the same strings that Effect stores on each BulletBoom below.
		// bulletBoom uses Bullet, and diRenDead and eat use DiRen.
		Add<SpawnPool>(Go("BulletPool")).poolName = "Bullet";
		Add<SpawnPool>(Go("DiRenPool")).poolName = "DiRen";

		// Prefabs: bursts, popups, pickups, bullets, enemies, missile.
		var bulletBoom = Effect("BulletBoom", "Bullet");
		// diRenDead is built exactly like bulletBoom. GetComponent then reaches the BulletBoom
		// that Effect added, and the flag is set only on this one effect.
		var diRenDead = Effect("DiRenDead", "DiRen");
		diRenDead.GetComponent<BulletBoom>().isDiRenDead = true;
		var eat = Effect("Eat", "DiRen");
		// explosion has only a sprite and no BulletBoom. The missile (baoZha), every ship and
		// every helper 5 in Wing store it.
		var explosion = Prefab("Explosion");
		Sprite("ExplosionSprite", explosion, "Explosion");
		var addScore = Prefab("AddScore");
		Add<AddScore>(addScore).targerTime = 0.5f;
		Text("AddScoreText", addScore);
		var addCoins = Prefab("AddCoins");
		// Every Coin call below stores this same popup.
		Add<AddCoins>(addCoins).distance = 3;
		Text("AddCoinsText", addCoins);

		// Coin values: Coin is 1, Gem01 and Gem02 are 5, and GoldGem01 and GoldGem02 are 10.
		// isCoin is set on the plain coin only.
		var coin = Coin("Coin", "Coin", 1, addCoins);
		coin.GetComponent<CoinsDrop>().isCoin = true;
		// Enemy receives gems[0] only, while the Box prefab further down is given the whole array
		// of four.
		var gems = new[] { Coin("Gem01", "Gem01", 5, addCoins), Coin("Gem02", "Gem02", 5, addCoins),
		                   Coin("GoldGem01", "GoldGem01", 10, addCoins), Coin("GoldGem02", "GoldGem02", 10, addCoins) };
		// Pickup sets no tag, so the battery's tag is set here by hand. Item and battery each get
		// their own ItemsDrop pointing at the eat effect.
		var item = Pickup("Item", "Item");
		Add<ItemsDrop>(item).eat = eat.transform;
		Add<ItemSwitch>(item);
		var battery = Pickup("BatteryItem", "Battery");
		battery.tag = "Battery";
		Add<ItemsDrop>(battery).eat = eat.transform;

		// Bullet first writes its defaults (speed 60, power 10, powerPerLevel 2) and then runs the
		// lambda, so this prefab ends with power 100 and speed 40 on a 40 by 6 trigger box.
		var big = Bullet("SuperBulletBig", "SuperBulletBig", 40, 6, bulletBoom, b => { b.isSuperBullet = true; b.isSuperBulletBig = true; b.power = 100; b.speed = 40; });
		// Only power is overridden here, to 20; speed stays at the default 60. The prefab is
		// tagged Bullet, like the ships' shots.
		var super = Bullet("SuperBullet", "Bullet", 1, 2, bulletBoom, b => { b.isSuperBullet = true; b.isFrezen = true; b.power = 20; });
		// The array has eight slots so that an index equals its helper number 1 to 7. Slot 0 and
		// slot 5 stay null, and Wing reads helperBullets[n] with the same n while skipping 5.
		var helperBullets = new Transform[8];
		for (int n = 1; n <= 7; n++)
		{
			// Skipping 5 shifts the kinds: n 1 to 4 map to 0 to 3 and n 6 to 7 map to 4 to 5, so n
			// = 6 gets kind 4.
			if (n == 5) continue;
			// The lambda runs inside the Bullet call, before the loop moves on, so it sees this
			// pass's name. For n = 3 that gives bulletName SmallBullet03_.
			string name = "SmallBullet0" + n;
			// Helper bullets use a 0.5 by 1 box, speed 50, power 4 and powerPerLevel 1.
			helperBullets[n] = Bullet(name, "Bullet", 0.5f, 1, bulletBoom, b => { b.isSmallBullet = true; b.bulletName = name + "_"; b.power = 4; b.powerPerLevel = 1; b.speed = 50; });
			// BulletLevelSwitch has no kind for helper 5, which has no gun.
			Add<BulletLevelSwitch>(helperBullets[n].gameObject)._type = (BulletLevelSwitch.type)(n < 5 ? n - 1 : n - 2);
		}

		// ZiBao's death object is this Boom-tagged trigger (1 by 5, with a 20 by 100 sliced
		// blast), used in place of the diRenDead effect.
		var ziBaoBoom = Prefab("ZiBaoBoom");
		ziBaoBoom.tag = "Boom";
		Box(ziBaoBoom, 1, 5, true);
		Sliced("Blast", ziBaoBoom, "ZiBaoBoom").dimensions = new Vector2(20, 100);
		Add<ZiBaoBoom>(ziBaoBoom);
		// hp is 100 + 60i and score is 10(i+1). DiRen01 gets hp 100 and score 10; DiRen06 gets hp
		// 400 and score 60.
		var enemies = new Transform[6];
		for (int i = 0; i < 6; i++)
			enemies[i] = Enemy("DiRen0" + (i + 1), 100 + 60 * i, 10 * (i + 1), diRenDead.transform, addScore, coin, gems[0], item, battery);
		// ZiBao is built with hp 60 and score 20. Its own Boom prefab is passed as the death
		// transform.
		var ziBao = Enemy("ZiBao", 60, 20, ziBaoBoom.transform, addScore, coin, gems[0], item, battery);

		// Box is built by hand rather than through Enemy. It sets moveSpeed instead of
		// targerMoveSpeed and hp 60, gets no score, coin, item or battery, and keeps the full gems
		// array.
		var box = Prefab("Box");
		box.tag = "DiRenBox";
		Box(box, 4, 4, true);
		var boxScript = Add<DiRenBox>(box);
		boxScript.diRenSprite = Sprite("BoxSprite", box, "Box").gameObject;
		// The Hp group sits 3 units above the sprite, with the same progress-bar layout that Enemy
		// builds.
		boxScript.hpGroup = Go("Hp", box, 0, 3);
		Add<tk2dUIProgressBar>(boxScript.hpGroup);
		boxScript.moveSpeed = 8;
		boxScript.hp = 60;
		boxScript.TargerName = "Box";
		boxScript.diRenDead = diRenDead.transform;
		boxScript.addScore = addScore.transform;
		boxScript.gems = gems;

		// The warning object is the prefab root, and the missile is its child. Spawning
		// missileGround therefore brings the missile along, and warning.daoDan points into that
		// same hierarchy.
		var missileGround = Prefab("DaoDanGround");
		var warning = Add<DaoDanGround>(missileGround);
		warning.easeType = iTween.EaseType.linear;
		// Sound always sets playOnAwake to false, so this override only works because it comes
		// after that call.
		Sound(missileGround, 1).playOnAwake = true;
		warning.Ground = Sprite("Ground", missileGround, "Warning").gameObject;
		Sliced("Line", missileGround, "WarningLine");
		var missile = Go("Missile", missileGround);
		// The missile has a 2 by 3 trigger box and moves at speed 30. On its explosion it uses the
		// shared explosion prefab.
		Box(missile, 2, 3, true);
		var daoDan = Add<DaoDan>(missile);
		daoDan.moveSpeed = 30;
		daoDan.diRenSprite = Sprite("MissileSprite", missile, "DiRenDaoDan").gameObject;
		daoDan.baoZha = explosion;
		warning.daoDan = missile;

		// The boost choice and the controller the ship follows.
		var boost = Go("SelectBoost");
		Sound(boost);
		var selectBoost = Add<SelectBoost>(boost);
		selectBoost.group01 = Go("BoostGroup", boost);
		Button("BoostBack", selectBoost.group01, 0, -10, 10, 4);
		// For k = 2, 3 and 4, x is -24 + 12k (0, 12, 24), the kind is k - 2 (0 to 2), and the
		// price is 150(k - 1) (150, 300, 450).
		for (int k = 2; k <= 4; k++)
		{
			var screw = Button("Screw" + k, selectBoost.group01, -24 + 12 * k, 0, 8, 6);
			Text("Screw" + k + "Price", screw);
			var price = Add<ScrewButtonSwitch>(screw);
			price._type = (ScrewButtonSwitch.type)(k - 2);
			price.targerCoin = 150 * (k - 1);
			price.buttonSprite = Sliced("Screw" + k + "Ground", screw, "Button01");
		}

		// The controller sits at y -45, the same height every ship starts at. SpeedUpSet is given
		// target y -24 over 1 second.
		var controller = Go("MoveController", null, 0, -45);
		Sound(controller, 2);
		var speedUp = Add<SpeedUpSet>(controller);
		speedUp.targerPosY01 = -24;
		speedUp.targerTime01 = 1;
		speedUp.easetype = iTween.EaseType.easeOutSine;
		Add<MoveController>(controller);

		// The four ships; PlayerSwitch keeps the chosen one.
		var fleet = Go("PlayerGroup");
		var ships = new GameObject[4];
		for (int i = 1; i <= 4; i++)
		{
			// type is a fresh copy each pass, and the lambda runs inside Bullet anyway. Ship 1
			// gets _type 0 and bulletName Bullet01_.
			int type = i - 1;
			var shot = Bullet("Bullet0" + i, "Bullet", 0.6f, 1.5f, bulletBoom, b => { b._type = (BulletSetup.type)type; b.bulletName = "Bullet0" + (type + 1) + "_"; });
			// Only the basic shot differs per ship. The super bullet, the big bullet, the helper
			// bullets and the explosion are shared by all four.
			ships[type] = Ship(i, fleet, shot, super, big, helperBullets, explosion);
		}
		// Ships are made with Go rather than Prefab, so all four start active at (0, -45) under
		// fleet.
		var switcher = Add<PlayerSwitch>(fleet);
		switcher.player01 = ships[0];
		switcher.player02 = ships[1];
		switcher.player03 = ships[2];
		switcher.player04 = ships[3];

		// Enemy rows and missiles.
		var rows = Go("DiRenEmitter", null, -16.25f, 40);
		var slots = Enumerable.Range(0, 6).Select(i => Go(i.ToString(), rows, 6.5f * i, 0)).ToArray();
		Add<UIGrid>(rows).cellWidth = 6.5f;
		// EmitterRandomName receives the slots as GameObjects and DiRenEmitter receives them as
		// transforms, in the same order.
		Add<EmitterRandomName>(rows).emitters = slots;
		Add<EmitterSwitch>(rows);
		var emitter = Add<DiRenEmitter>(rows);
		emitter.emitters = slots.Select(s => s.transform).ToArray();
		emitter.diRens = enemies;
		// diRenCount equals the length of the enemies array.
		emitter.diRenCount = 6;
		emitter.ziBao = ziBao;
		emitter.box = box.transform;
		// The missile emitter stores the warning root, not the missile itself.
		Add<DaoDamEmitter>(Go("DaoDamEmitter", null, 0, 30)).daoDan = missileGround.transform;

		// HUD and scenery.
		var hud = Go("HUD");
		// Label places GameCount on the named object and the text on a child. Score, Coins and
		// Distance sit on one row at y 32, x -12, 0 and 12.
		Label("Score", hud, GameCount.type.score, -12, 32);
		Label("Coins", hud, GameCount.type.coins, 0, 32);
		var distance = Label("Distance", hud, GameCount.type.distance, 12, 32);
		var scale = Add<DistanceScale>(distance.gameObject);
		scale.targerDistance = 300;
		scale.easeType = iTween.EaseType.easeOutBack;
		Label("Power", hud, GameCount.type.power, 12, 28);
		// In this scene BatteryPower keeps its default isMenu; the Menu scene sets it to true on
		// its own copy.
		var drain = Go("BatteryPower", hud, 0, 28);
		Add<tk2dClippedSprite>(Go("BatteryClip", drain)).SetSprite("Power");
		Add<BatteryPower>(drain);
		// The big-bullet button is a 6 by 6 collider at (15, -30), with its BigCount label centred
		// on it.
		var bigButton = Button("SuperBulletBigButton", hud, 15, -30, 6, 6);
		Add<SuperBulletBigButton>(bigButton);
		Label("BigCount", bigButton, GameCount.type.superBulletBigCount, 0, 0);
		Add<PowerWarning>(Sprite("PowerWarning", hud, "PowerWarning", 0, 24).gameObject).time = 0.3f;
		var screwSlot = Go("ScrewSlot", hud, -16, 28);
		for (int k = 2; k <= 4; k++)
		{
			// The icons have no parent, so they sit at world x 0, 12 and 24, the same x as the
			// Screw buttons in the boost group, 60 units lower. Each one flies to screwSlot at
			// (-16, 28) and grows to size 1.5.
			var icon = Sprite("Screw" + k + "Icon", null, "Screw" + k, -24 + 12 * k, -60).gameObject;
			Sound(icon);
			var fly = Add<ScrewTransform>(icon);
			fly.targer = screwSlot.transform;
			fly.targerScrew = k;
			fly.targerSize = 1.5f;
		}

		// Mi has a target distance of 100; DistanceScale above uses 300.
		var mi = Go("Mi", null, 0, 40);
		var miScript = Add<Mi>(mi);
		miScript.text = Text("MiText", mi);
		miScript.targerDistance = 100;
		var goldMode = Go("GoldMode", null, 0, 44);
		Sprite("GoldModeSprite", goldMode, "GoldMode");
		Add<GoldMode>(goldMode);
		// Tip01 gets a bare Animator with no controller assigned.
		var tip = Go("Tip01", null, 0, -35);
		Sprite("TipSprite", tip, "Tip");
		Add<Animator>(tip);
		Add<Tip01>(tip);
		// All four banner sprites share the local position (0, 40).
		var names = Go("ItemNameGroup");
		var banners = Add<ItemNameGroup>(names);
		banners.easeType = iTween.EaseType.easeOutBack;
		banners.scoreLevel = Sprite("ScoreLevelName", names, "ScoreLevelName", 0, 40).gameObject;
		banners.magnet = Sprite("MagnetName", names, "MagnetName", 0, 40).gameObject;
		banners.superBullet = Sprite("SuperBulletName", names, "SuperBulletName", 0, 40).gameObject;
		banners.speedUp = Sprite("SpeedUpName", names, "SpeedUpName", 0, 40).gameObject;

		var black = Go("BlackGround");
		// The black cover starts fully transparent (alpha 0), and BlackGround runs at speed 5.
		Sliced("BlackSprite", black, "Black").color = new Color(0, 0, 0, 0);
		Add<BlackGround>(black).speed = 5;
		// Infos builds a new panel on every call. It is called once here and shared by both
		// Buttons components.
		var infos = Infos();

		// Pause panel; its buttons send their messages up to it.
		var pause = Go("PasuePanel", null, 0, -60);
		// The pause root sits at y -60, so the pause button at local (16, 92) lands at world (16,
		// 32) and the resume button at world (0, -56).
		Button("PauseButton", pause, 16, 92, 4, 4);
		Button("ResumeButton", pause, 0, 4, 10, 4);
		var pasue = Add<PasueTransform>(pause);
		pasue.easeType = iTween.EaseType.easeOutSine;
		pasue.time = 0.3f;
		pasue.adManager = ad;
		// The restart button and the low-power text share local position (-8, -4).
		pasue.pasueText = Text("PasueText", pause, "Paused", 0, 10).gameObject;
		pasue.reStartButton = Button("PauseRestart", pause, -8, -4, 10, 4);
		pasue.lowPower = Text("PauseLowPower", pause, "Low power", -8, -4).gameObject;
		Button("PauseMenu", pause, 8, -4, 10, 4);
		Buttons(pause, infos, ui, ad);

		// Result screen.
		var result = Go("Result", null, 0, 80);
		// The result root starts 80 units up, above the 35.5 half-height of the camera set in
		// Basics.
		Sound(result, 1);
		var tally = Add<ResultTransform>(result);
		tally.easeType = iTween.EaseType.easeOutBack;
		var resultGroup = Go("ResultGroup", result);
		tally.group01 = resultGroup;
		// Count builds the rows at y 10, 5 and 0 inside the result group.
		Count("ScoreCount", resultGroup, ResultCount.type.score, 10);
		Count("ScrewCount", resultGroup, ResultCount.type.screw, 5);
		Count("DistanceCount", resultGroup, ResultCount.type.distance, 0);
		tally.fangXiang = Sprite("FangXiang", resultGroup, "Arrow", -10, 10).gameObject;
		tally.distanceTransform = Go("DistanceRow", resultGroup, -10, 0).transform;
		// Bonus creates both rows inactive at x 10. The screw row sits at y 5 and the coin row at
		// y -5.
		tally.addScrew = Bonus("AddScrew", resultGroup, false, 5);
		tally.addCoins = Bonus("AddCoinsBonus", resultGroup, true, -5);
		var screwSprite = Go("AddScrewSprite", resultGroup, 14, 5);
		var screws = Add<AddScrewSpriteSwitch>(screwSprite);
		screws.screw2 = Sprite("ScrewX2", screwSprite, "Screw2").gameObject;
		screws.screw3 = Sprite("ScrewX3", screwSprite, "Screw3").gameObject;
		screws.screw4 = Sprite("ScrewX4", screwSprite, "Screw4").gameObject;
		var cup = Go("Cup", resultGroup, 12, 0);
		Sprite("CupSprite", cup, "Cup");
		Sound(cup);
		var resultCup = Add<ResultCup>(cup);
		resultCup.easeType = iTween.EaseType.easeOutBack;
		resultCup.targerTime = 0.5f;
		tally.cup = cup;
		// AllMoney sits at world (0, -60) outside the result root, so it does not move with it.
		// Only tally's reference links the two.
		var allMoney = Go("AllMoney", null, 0, -60);
		Label("AllMoneyCoins", allMoney, GameCount.type.allCoins, 0, 0);
		var money = Add<AllMoneyGroup>(allMoney);
		money.easeType = iTween.EaseType.easeOutBack;
		money.time = 0.3f;
		tally.allMoney = allMoney;

		// The buttons start inactive. This includes CupGameCenter, which is parented here too, so
		// it stays hidden until the object is activated.
		var resultButtons = Go("ResultButtons", resultGroup, 0, -14);
		resultButtons.SetActive(false);
		tally.resultButtons = resultButtons;
		// This is a second Buttons component with the same infos, ui and ad as the pause panel.
		Buttons(resultButtons, infos, ui, ad);
		var restart = Button("RestartButton", resultButtons, -8, 0, 10, 4);
		// RestarButtonSwitch sits on the button row, not on the restart button. Its sprite is
		// added to a child without a SetSprite call.
		var restartSwitch = Add<RestarButtonSwitch>(resultButtons);
		restartSwitch.sprite = Add<tk2dSprite>(Go("RestartIcon", restart));
		restartSwitch.restart = Text("RestartText", restart, "Restart").gameObject;
		restartSwitch.lowPower = Text("RestartLowPower", restart, "Low power").gameObject;
		Button("MenuButton", resultButtons, 8, 0, 10, 4);
		resultCup.gameCenterButton = Button("CupGameCenter", resultButtons, 12, 6, 4, 4);
	}

	/// <summary>
	/// Effect returns the GameObject, so callers use GetComponent or .transform on it. The animator
	/// child's default clip has the same name as the prefab.
	/// </summary>
	static GameObject Effect(string name, string pool)
	{
		var effect = Prefab(name);
		Add<tk2dSpriteAnimator>(Go(name + "Animation", effect)).defaultClip = name;
		Add<BulletBoom>(effect).poolName = pool;
		return effect;
	}

	/// <summary>A pickup: trigger box, sprite, and the magnet's pull toward the ship.</summary>
	static GameObject Pickup(string name, string sprite)
	{
		var pickup = Prefab(name);
		// Every pickup uses a 2 by 2 trigger box.
		Box(pickup, 2, 2, true);
		Sprite(name + "Sprite", pickup, sprite);
		var pull = Add<MoveToPlayer>(pickup);
		// The pull uses a target distance of 25 with linear easing.
		pull.targerDistance = 25;
		pull.easeType = iTween.EaseType.linear;
		return pickup;
	}

	/// <summary>
	/// Coin returns a Transform because the enemy and box fields it fills are Transforms. isRotate
	/// is set to true on every coin and gem.
	/// </summary>
	static Transform Coin(string name, string sprite, int count, GameObject popup)
	{
		var coin = Pickup(name, sprite);
		var drop = Add<CoinsDrop>(coin);
		drop.Count = count;
		drop.isRotate = true;
		drop.addCoins = popup.transform;
		return coin.transform;
	}

	/// <summary>
	/// The sprite is named after the prefab, and the tag is passed in: Bullet, or SuperBulletBig
	/// for the big shot.
	/// </summary>
	static Transform Bullet(string name, string tag, float width, float height, GameObject boom, System.Action<BulletSetup> set)
	{
		var bullet = Prefab(name);
		bullet.tag = tag;
		Box(bullet, width, height, true);
		Sprite(name + "Sprite", bullet, name);
		var setup = Add<BulletSetup>(bullet);
		setup.speed = 60;
		setup.power = 10;
		setup.powerPerLevel = 2;
		// set is called last, so any field the callback assigns overrides the defaults written
		// just above.
		setup.bulletBoom = boom.transform;
		set(setup);
		return bullet.transform;
	}

	/// <summary>
	/// Every enemy gets a 4 by 4 trigger, an Hp bar at (0, 3) and targerMoveSpeed 8. TargerName is
	/// the prefab name.
	/// </summary>
	static Transform Enemy(string name, float hp, int score, Transform dead, GameObject addScore, Transform coin, Transform gem, GameObject item, GameObject battery)
	{
		var enemy = Prefab(name);
		enemy.tag = "DiRen";
		Box(enemy, 4, 4, true);
		var diRen = Add<DiRen>(enemy);
		diRen.diRenSprite = Sprite(name + "Sprite", enemy, name).gameObject;
		diRen.hpGroup = Go("Hp", enemy, 0, 3);
		Add<tk2dUIProgressBar>(diRen.hpGroup);
		diRen.hp = hp;
		diRen.targerMoveSpeed = 8;
		diRen.TargerName = name;
		diRen.score = score;
		diRen.diRenDead = dead;
		diRen.addScore = addScore.transform;
		diRen.coin = coin;
		diRen.gem = gem;
		diRen.items = item.transform;
		diRen.battery = battery.transform;
		return enemy.transform;
	}

	/// <summary>Ship N, tagged Player, with its skills, children and helper wings.</summary>
	static GameObject Ship(int n, GameObject fleet, Transform bullet, Transform super, Transform big, Transform[] helperBullets, GameObject explosion)
	{
		// Ship number n becomes the name suffix: n = 2 gives Player02 and the sprites Player02,
		// Player02_left and Player02_right.
		var ship = Go("Player0" + n, fleet, 0, -45);
		ship.tag = "Player";
		Box(ship, 2, 2, true);
		Sprite("Player0" + n + "Sprite", ship, "Player0" + n);
		var look = Add<PlayerSprite>(ship);
		look._type = PlayerSprite.type.sprite;
		look.normal = "Player0" + n;
		look.left = "Player0" + n + "_left";
		look.right = "Player0" + n + "_right";
		var follow = Add<PlayerMoveTo>(ship);
		follow.easetype = iTween.EaseType.linear;
		follow.targerTime = 0.2f;
		var gun = Add<PlayerEmitter>(ship);
		// The ship's gun is a child 2 units ahead and fires every 0.15, twice as often as a
		// helper's 0.3.
		gun.emitter01 = Go("Gun", ship, 0, 2).transform;
		gun.bullet = bullet;
		gun.fireRate = 0.15f;
		gun.glow = Sprite("Glow", ship, "Glow", 0, 2).gameObject;
		var skill = Add<PlayerSkill>(ship);
		skill.superBullet = super;
		// baseButter is the same transform as gun.bullet.
		skill.baseButter = bullet;
		skill.superBulletBig = big;
		var dead = Sprite("Dead", ship, "PlayerDead").gameObject;
		// The death sprite starts at zero scale.
		dead.transform.localScale = Vector3.zero;
		Sound(dead);
		Add<PlayerIsGameOver>(ship).playerDead = dead;

		// ScoreLevel sits 4 units above the ship.
		var score = Go("ScoreLevel", ship, 0, 4);
		Sound(score);
		Add<ScoreLevel>(score).ScoreSprite = Sprite("ScoreSprite", score, "ScoreLevel01").gameObject;
		var magnet = Go("Magnet", ship);
		Sound(magnet);
		Add<Magnet>(magnet).magnet = Sprite("MagnetField", magnet, "Magnet").gameObject;
		var speed = Go("SpeedCollider", ship, 0, 2);
		speed.tag = "SpeedCollider";
		// The speed collider is a separate 8 by 10 trigger child tagged SpeedCollider, larger than
		// the ship's own 2 by 2 box.
		Box(speed, 8, 10, true);
		var glow = Go("SpeedUpGlow", ship);
		Add<SpeedUpGlowSwitch>(glow).group01 = Sprite("SpeedGlow", glow, "SpeedGlow").gameObject;
		var trail = Go("Trail", ship, 0, -2);
		Sprite("TrailSprite", trail, "Trail");
		// The trail follows the ship's transform at distance 1.
		var trailScript = Add<EmitterLeftRight>(trail);
		trailScript.playerTransform = ship.transform;
		trailScript.distance = 1;
		// The wings sit at x -4 and x 4, one unit below the ship.
		Wing(ship, "Left", SmallPlayerSwitch.type.left, -4, helperBullets, explosion);
		Wing(ship, "Right", SmallPlayerSwitch.type.right, 4, helperBullets, explosion);
		return ship;
	}

	/// <summary>SmallPlayerSwitch over the seven helpers; helper 5 gives the extra life instead of a gun.</summary>
	static void Wing(GameObject ship, string name, SmallPlayerSwitch.type type, float x, Transform[] helperBullets, GameObject explosion)
	{
		var side = Go(name, ship, x, -1);
		// The array has eight slots so that index n is helper n; slot 0 stays null.
		var helpers = new GameObject[8];
		for (int n = 1; n <= 7; n++)
		{
			var helper = helpers[n] = Go("SmallPlayer0" + n, side);
			helper.SetActive(false);
			// All helpers start inactive with a blank sprite name.
			Sprite("SmallPlayer0" + n + "Sprite", helper, "");
			// Helper 5 gets no PlayerEmitter, so the null helperBullets[5] is never read.
			if (n == 5)
			{
				Add<SmallPlayer05>(helper).baoZha = explosion;
				continue;
			}
			// The level key is smallPlayer0N plus Level, the same string the Menu scene's Helper
			// builds from its key.
			Add<SmallPlayerBulletSwitch>(helper).levelName = "smallPlayer0" + n + "Level";
			var gun = Add<PlayerEmitter>(helper);
			// A helper fires from its own position, and its glow sits one unit ahead.
			gun.emitter01 = helper.transform;
			gun.bullet = helperBullets[n];
			gun.fireRate = 0.3f;
			gun.glow = Sprite("SmallPlayer0" + n + "Glow", helper, "Glow", 0, 1).gameObject;
		}
		var wing = Add<SmallPlayerSwitch>(side);
		wing._type = type;
		wing.player01 = helpers[1];
		wing.player02 = helpers[2];
		wing.player03 = helpers[3];
		wing.player04 = helpers[4];
		wing.player05 = helpers[5];
		wing.player06 = helpers[6];
		wing.player07 = helpers[7];
	}

	/// <summary>
	/// Each call adds a separate Buttons component; the Level scene calls it twice.
	/// </summary>
	static void Buttons(GameObject go, GroupScaleTo infos, UIManager ui, AdManager ad)
	{
		var buttons = Add<Buttons>(go);
		buttons.infoScale = infos;
		buttons.uiManager = ui;
		buttons.adManager = ad;
	}

	static void Count(string name, GameObject parent, ResultCount.type type, float y)
	{
		var count = Go(name, parent, 0, y);
		// The text mesh goes on the same object as ResultCount. Label, by contrast, puts its text
		// on a child.
		Add<tk2dTextMesh>(count);
		Add<ResultCount>(count)._type = type;
	}

	/// <summary>AddScrew for the screw multiplier or, with isCoins, for the distance coins; shown by ResultTransform.</summary>
	static GameObject Bonus(string name, GameObject parent, bool isCoins, float y)
	{
		// The bonus sits at x 10, and its fly target at x 6 on the same row, both under parent.
		var bonus = Go(name, parent, 10, y);
		bonus.SetActive(false);
		Text(name + "Text", bonus);
		Sound(bonus);
		var add = Add<AddScrew>(bonus);
		add.isCoins = isCoins;
		add.easeType = iTween.EaseType.easeOutBack;
		add.targer = Go(name + "Target", parent, 6, y).transform;
		return bonus;
	}
}
