/*
 * Plays Level01 through the Game helpers and checks the rules of a run. Each test starts from a
 * new save, issues scene, wait, drag, click, key and seed commands, and then reads the game's
 * static fields, PlayerPrefs and named scene objects. Enemies, items and coins are placed by
 * spawning them from the DiRen pool near the ship. A short wait follows each spawn or state change
 * so the scene's updates can react before anything is asserted. Because the asserted values live
 * in static fields and saved preferences, every test begins from Game.NewSave, and the order of
 * commands within a test matters.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>A new save in the run, after the controller has risen into place.</summary>
	static void Run(params string[] before)
	{
		Game.NewSave();
		Game.Do("load Level01");
		// Extra commands such as a seed run right after the load and before the wait, so they
		// apply from the start of the run. The 1.5 seconds cover the controller's rise, which the
		// first test shows is still under way at 0.5.
		Game.Do(before);
		Game.Do("wait 1.5");
	}

	static Vector3 Ship => Game.Find("Player01").transform.position;

	/// <summary>Spawns a prefab from the DiRen pool, as the enemies and emitters do.</summary>
	static GameObject Spawn(string prefab, Vector3 at)
	{
		// Game.Find throws for an unknown name, so the prefab must be an object in the loaded
		// scene; its transform is what the pool copies.
		return PoolManager.Pools["DiRen"].Spawn(Game.Find(prefab).transform, at, Quaternion.identity).gameObject;
	}

	/// <summary>An item of the wanted kind: items take a random kind on every spawn.</summary>
	static GameObject ItemOf(string tag)
	{
		while (true)
		{
			// Rejected items are made inactive rather than left in play, which also keeps them out
			// of Game.Spawned, since that counts only active copies.
			var item = Spawn("Item", new Vector3(100, 100, 0));
			if (item.CompareTag(tag)) return item;
			item.SetActive(false);
		}
	}

	[Fact]
	public void TheRunStartsOnceTheControllerHasRisen()
	{
		Game.NewSave();
		Game.Do("load Level01", "wait 0.5");
		// Half a second in, the controller is still rising and the run has not begun. A second
		// later it sits at y = -24, and on a fresh save BoostGroup stays hidden.
		Assert.False(Manager.isStart);
		Game.Do("wait 1");
		Assert.True(Manager.isStart);
		Assert.Equal(-24, Game.Find("MoveController").transform.position.y);
		Assert.False(Game.Active("BoostGroup"));
	}

	[Fact]
	public void WithThreeHundredCoinsTheBoostChoiceOpensAndAScrewMultiplierIsBought()
	{
		Game.NewSave();
		// Coins are saved before Start and Level01 are loaded. 300 covers Screw3 exactly, leaving
		// 0, but not Screw4 at 450, whose collider is therefore expected off.
		PlayerPrefs.SetInt("allCoins", 300);
		Game.Do("load Start", "load Level01", "wait 1.5");
		Assert.False(Manager.isStart);
		Assert.True(Game.Active("BoostGroup"));
		Assert.Equal("450", Game.Text("Screw4"));
		Assert.False(Game.Get<BoxCollider>("Screw4").enabled);
		Assert.Equal("Button01", Game.Get<tk2dSlicedSprite>("Screw3Ground").spriteName);
		Game.Do("click Screw3 Screw3", "wait 1");
		Assert.True(Manager.isStart);
		Assert.Equal(3, ScrewManager.targerScrew);
		Assert.Equal(0, PlayerPrefs.GetInt("allCoins"));
		Assert.False(Game.Active("BoostGroup"));
		// The bought multiplier's icon is expected to move under ScrewSlot.
		Assert.Same(Game.Find("ScrewSlot").transform, Game.Find("Screw3Icon").transform.parent);

		// key m is expected to leave 10000 coins, the balance that later sums here and in the menu
		// tests count from. With the boost choice open again, BackButton starts the run without
		// buying, so the multiplier stays at 0.
		Game.Do("key m", "load Level01", "wait 1.5", "click BoostBack BackButton");
		Assert.True(Manager.isStart);
		Assert.Equal(10000, Manager.allCoins);
		Assert.Equal(0, ScrewManager.targerScrew);
	}

	[Fact]
	public void ADragSteersTheShipWithinTheLimits()
	{
		Run();
		Game.Do("drag 480");
		// xUnit's precision argument rounds both values to that many decimals. So drag 480 must
		// put the controller at x = 10 to the nearest unit, and drag 0 must put it at -17 to two
		// places.
		Assert.Equal(10, Game.Find("MoveController").transform.position.x, 0);
		Assert.Equal("Player01_right", Game.Get<tk2dSprite>("Player01Sprite").spriteName);
		// Right after the drag, the sprite shows the right-leaning frame while isRight still reads
		// false. Half a second later the ship has settled and the frame is the straight one again.
		Assert.False(PlayerManager.isRight);
		Game.Do("wait 0.5");
		Assert.Equal(10, Ship.x, 0);
		Assert.Equal("Player01", Game.Get<tk2dSprite>("Player01Sprite").spriteName);
		// The trail is expected to share the ship's x exactly.
		Assert.Equal(Ship.x, Game.Find("Trail").transform.position.x);
		Game.Do("drag 0");
		Assert.Equal(-17, Game.Find("MoveController").transform.position.x, 2);
		Assert.Equal("Player01_left", Game.Get<tk2dSprite>("Player01Sprite").spriteName);
	}

	[Fact]
	public void TheShipFiresBulletsThatFlyUpAndHurtEnemies()
	{
		Run();
		// Bullets are already in flight after Run's 1.5 seconds, and each is expected to carry
		// power 12.
		var bullets = Game.Spawned("Bullet01");
		Assert.NotEmpty(bullets);
		var setup = bullets[0].GetComponent<BulletSetup>();
		Assert.Equal(12, setup.power);
		Assert.Equal("Bullet01_01", bullets[0].GetComponentInChildren<tk2dSprite>().spriteName);
		float y = bullets[0].transform.position.y;
		Game.Do("wait 0.1");
		Assert.True(bullets[0].transform.position.y > y);
		Game.Do("wait 1");
		// After another second an inactive Bullet01 clone exists, so at least one bullet has left
		// play by being deactivated.
		Assert.Contains(Engine.Objects, o => o.name == "Bullet01(Clone)" && !o.activeSelf);

		// Placed 12 units straight above the ship, the enemy is in the line of fire. Within 0.3
		// seconds, hits are expected to lower its hp below 100, show the Hp bar and spawn
		// BulletBoom.
		var enemy = Spawn("DiRen01", Ship + new Vector3(0, 12, 0)).GetComponent<DiRen>();
		Game.Do("wait 0.3");
		Assert.True(enemy.hp < 100);
		Assert.True(Game.Active("Hp"));
		Assert.NotEmpty(Game.Spawned("BulletBoom"));
	}

	[Fact]
	public void ChosenHelpersFlyAlongWithTheirLevels()
	{
		Game.NewSave();
		// Slot one gets helper 1 at saved level 2, and slot two gets helper 5. The helper's sprite
		// and its bullets are expected to carry level 2 and power 6. The 2 lives match what
		// TheExtraLifeHelperTakesTheFirstHit shows with helper 5 in slot one.
		PlayerPrefs.SetInt("group01", 1);
		PlayerPrefs.SetInt("group02", 5);
		PlayerPrefs.SetInt("smallPlayer01Level", 2);
		Game.Do("load Start", "load Level01", "wait 2");
		Assert.Single(Engine.Objects, o => o.name == "SmallPlayer01" && o.activeInHierarchy);
		Assert.Single(Engine.Objects, o => o.name == "SmallPlayer05" && o.activeInHierarchy);
		Assert.Equal("SmallPlayer0102", Game.Get<tk2dSprite>("SmallPlayer01Sprite").spriteName);
		var helperBullet = Game.Spawned("SmallBullet01")[0].GetComponent<BulletSetup>();
		Assert.Equal(2, helperBullet.level);
		Assert.Equal(6, helperBullet.power);
		Assert.Equal(2, PlayerManager.lives);
	}

	[Fact]
	public void RowsOfSixFallAndEnemiesDieWithScoreAndDrops()
	{
		// Seed 3 fixes the random choices, so after five more seconds exactly six DiRen01 are out.
		// They are spaced 6.5 apart and centred on x = 0: -16.25 + 5 × 6.5 = 16.25.
		Run("seed 3");
		Game.Do("wait 5");
		var row = Game.Spawned("DiRen01");
		Assert.Equal(6, row.Length);
		Assert.Equal(new[] { -16.25f, -9.75f, -3.25f, 3.25f, 9.75f, 16.25f }, row.Select(e => e.transform.position.x).OrderBy(x => x).ToArray());
		float y = row[0].transform.position.y;
		Game.Do("wait 0.5");
		// In 0.5 seconds the row falls 4 units, that is 8 units a second, checked to one decimal.
		Assert.Equal(y - 4, row[0].transform.position.y, 1);

		// Score level 2 is set before the kill so that the score added, expected to be 16, is
		// counted with it. SubHp(100) is expected to kill the enemy outright.
		SkillManager.scoreLevel = 2;
		row[0].GetComponent<DiRen>().SubHp(100);
		Game.Do("wait 0.1");
		Assert.Equal(16, Manager.score);
		Assert.False(row[0].activeSelf);
		Assert.NotEmpty(Game.Spawned("AddScore"));
		Assert.NotEmpty(Game.Spawned("DiRenDead"));
		// Any one of the four drop kinds passes, since the drop is random.
		Assert.NotEmpty(Game.Spawned("Coin").Concat(Game.Spawned("Gem01")).Concat(Game.Spawned("Item")).Concat(Game.Spawned("BatteryItem")));
	}

	[Fact]
	public void TheBoxDropsGemsAndTheSelfDestructBlastKillsItsRow()
	{
		Run();
		// The box sits at x = -16, y = 20. After two hits exactly one gem is out; after six hits
		// the score is 30 and three gems are out.
		var box = Spawn("Box", new Vector3(-16, 20, 0)).GetComponent<DiRenBox>();
		Game.Do("wait 0.1");
		box.SubHp(1);
		box.SubHp(1);
		Assert.Single(Game.Spawned("Gem01").Concat(Game.Spawned("Gem02")));
		box.SubHp(1);
		box.SubHp(1);
		box.SubHp(1);
		box.SubHp(1);
		Game.Do("wait 0.1");
		Assert.Equal(30, Manager.score);
		Assert.Equal(3, Game.Spawned("Gem01").Concat(Game.Spawned("Gem02")).Count());

		var neighbour = Spawn("DiRen02", new Vector3(12, 10, 0));
		// SubHp(60) is expected to set off the self-destruct, whose blast reaches the DiRen02
		// twelve units away. The expected score adds two 20s to the box's 30. A second and a half
		// after the blast, ZiBaoBoom is gone again.
		Spawn("ZiBao", new Vector3(0, 10, 0)).GetComponent<DiRen>().SubHp(60);
		Game.Do("wait 0.5");
		Assert.NotEmpty(Game.Spawned("ZiBaoBoom"));
		Assert.False(neighbour.activeSelf);
		Assert.Equal(30 + 20 + 20, Manager.score);
		Game.Do("wait 1");
		Assert.Empty(Game.Spawned("ZiBaoBoom"));
	}

	[Fact]
	public void ThreeHundredMetresRaiseTheDifficulty()
	{
		Run();
		// 298 sits just under the 300 m step. One 0.1-second wait leaves distanceLevel at 0, and
		// the next is expected to cross the step, raising DiRenTimes to 5 and the next target to
		// 600.
		Game.Get<GameCount>("Distance").count = 298;
		Game.Do("wait 0.1");
		Assert.Equal(0, Manager.distanceLevel);
		Game.Do("wait 0.1");
		Assert.Equal(1, Manager.distanceLevel);
		Assert.Equal(5, Manager.DiRenTimes);
		Assert.Equal(600, Game.Get<DistanceScale>("Distance").targerDistance);
	}

	[Fact]
	public void AMissileWarnsThenFallsAndEndsTheRunOnTheShip()
	{
		Run();
		// The warning is spawned straight above the ship. Its bar grows during the first 0.5
		// seconds, the missile shows by 1.1 seconds while Ground is hidden, and by 3.0 seconds the
		// hit has ended the run with no lives left.
		var warning = Spawn("DaoDanGround", new Vector3(Ship.x, 30, 0));
		Game.Do("wait 0.5");
		Assert.True(warning.GetComponentInChildren<tk2dSlicedSprite>().dimensions.y > 0);
		Assert.False(Game.Active("Missile"));
		Game.Do("wait 0.6");
		Assert.True(Game.Active("Missile"));
		Assert.False(Game.Active("Ground"));
		var camera = Game.Find("Main Camera").transform;
		Game.Do("wait 1.9");
		Assert.True(Manager.isGameOver);
		Assert.Equal(0, PlayerManager.lives);
		// The camera is off centre while it shakes and is back at x = 0 two seconds later.
		Assert.NotEqual(0, camera.position.x);
		Game.Do("wait 2");
		Assert.Equal(0, camera.position.x);
	}

	[Fact]
	public void TheMissileLauncherFiresOnItsOwn()
	{
		Run("seed 1");
		// Seed 1 fixes the timing so that within 25 seconds the launcher has made at least one
		// warning. The check ignores whether that clone is still active.
		Game.Do("wait 25");
		Assert.Contains(Engine.Objects, o => o.name == "DaoDanGround(Clone)");
	}

	[Fact]
	public void CoinsDroppedByEnemiesTheShipShootsAreCollectedInPlay()
	{
		Run("seed 1");
		// Each round sweeps the ship between two drag points over two seconds of play. It stops at
		// the first coin picked up, or after twelve rounds (24 seconds), and the run must still be
		// going.
		for (int i = 0; i < 12 && Manager.coins == 0; i++) Game.Do("drag 372", "wait 1", "drag 268", "wait 1");
		Assert.False(Manager.isGameOver);
		Assert.True(Manager.coins > 0);
		// The pickup banner is expected to read +1 for a normal coin.
		Assert.Equal("+1", Game.Text("AddCoins(Clone)"));
	}

	[Fact]
	public void GoldCoinsCountTwoInGoldMode()
	{
		Run();
		Manager.isGoldMode = true;
		// Spawned on the ship, the coin is taken within 0.1 seconds. In gold mode it shows the
		// GoldCoin sprite and counts 2.
		var coin = Spawn("Coin", Ship);
		Game.Do("wait 0.1");
		Assert.Equal("GoldCoin", coin.GetComponentInChildren<tk2dSprite>().spriteName);
		Assert.Equal(2, Manager.coins);
	}

	[Fact]
	public void ItemsGiveTheirSkillsAndBanners()
	{
		// Seed 2 fixes the sequence of kinds that ItemOf draws from. Each wanted item is then
		// moved onto the ship to be picked up.
		Run("seed 2");
		ItemOf("Magnet").transform.position = Ship;
		Game.Do("wait 0.1");
		Assert.Equal(20, SkillManager.magnetTime, 0);
		Assert.True(Game.Active("MagnetField"));
		var pulled = Spawn("Coin", Ship + new Vector3(0, 15, 0));
		Game.Do("wait 1");
		// By one second after the magnet pickup, the MagnetName banner has reached y = 0, and the
		// coin that started 15 above the ship is within 20 of it.
		Assert.Equal(0, Game.Find("MagnetName").transform.position.y);
		Assert.InRange(Vector3.Distance(pulled.transform.position, Ship), 0, 20);

		ItemOf("ScoreLevel").transform.position = Ship;
		Game.Do("wait 0.1");
		Assert.Equal(1, SkillManager.scoreLevel);
		Assert.Equal("ScoreLevel01", Game.Get<tk2dSprite>("ScoreSprite").spriteName);

		ItemOf("SuperBullet").transform.position = Ship;
		Game.Do("wait 0.5");
		Assert.NotEmpty(Game.Spawned("SuperBullet"));
		Game.Do("wait 10");
		// Ten seconds after the pickup, the super bullet has ended and the emitter's bullet is
		// Bullet01 again.
		Assert.Equal("Bullet01", Game.Get<PlayerEmitter>("Player01").bullet.name);

		Spawn("BatteryItem", Ship);
		Game.Do("wait 0.1");
		// The battery adds one big bullet, from the 3 a new run starts with to 4.
		Assert.Equal(4, Manager.superBulletBigCount);
		Assert.NotEmpty(Game.Spawned("Eat"));
	}

	[Fact]
	public void SpeedUpRushesAheadKillsOnContactThenDecays()
	{
		Run();
		ItemOf("SpeedUp").transform.position = Ship;
		// 0.6 seconds after the pickup, the boost is at 4 and the controller has moved from its
		// usual y = -24 up to -3. An enemy met there dies on contact without ending the run, and
		// four seconds later the boost is spent and the controller is back at -24.
		Game.Do("wait 0.6");
		Assert.Equal(4, SkillManager.speedUp);
		Assert.True(Game.Active("SpeedGlow"));
		Assert.Equal(-3, Game.Find("MoveController").transform.position.y);
		var enemy = Spawn("DiRen06", Ship + new Vector3(0, 3, 0));
		Game.Do("wait 0.1");
		Assert.False(enemy.activeSelf);
		Assert.False(Manager.isGameOver);
		Game.Do("wait 4");
		Assert.Equal(0, SkillManager.speedUp);
		Assert.Equal(-24, Game.Find("MoveController").transform.position.y);
	}

	[Fact]
	public void TheBigBulletFiresWithACharge()
	{
		Run();
		// A new run starts with 3 big bullets. A tap spends one, saved at once as 2, and the
		// single SuperBulletBig kills an enemy ahead within half a second.
		Assert.Equal("3", Game.Text("BigCount"));
		Game.Do("click SuperBulletBigButton Click");
		Assert.Equal(2, PlayerPrefs.GetInt("superBulletBigCount"));
		Assert.Single(Game.Spawned("SuperBulletBig"));
		var enemy = Spawn("DiRen06", Ship + new Vector3(5, 10, 0));
		Game.Do("wait 0.5");
		Assert.False(enemy.activeSelf);
		Game.Do("key w");
		Assert.Equal(2, Manager.superBulletBigCount);
		// After EditSuperBulletBigCount(0, 2) the button is expected to refuse the tap, which
		// shows only in the printed text.
		Manager.EditSuperBulletBigCount(0, 2);
		Game.Do("wait 0.1");
		Assert.Contains("takes no tap", Game.Printed("click SuperBulletBigButton Click"));
	}

	[Fact]
	public void TheHudCountsTheRunAndTheSceneryMoves()
	{
		Run();
		float distance = Manager.distance, power = Manager.power;
		var ground = Game.Find("ChangJing").transform.position.y;
		Game.Do("wait 10");
		// Ten seconds of play add 150 m, or 15 m a second, and take about 1 power. The HUD shows
		// the distance with one decimal and an m.
		Assert.Equal(150, Manager.distance - distance, 0);
		Assert.Equal(1, power - Manager.power, 1);
		Assert.Equal(Manager.distance.ToString("0.0") + "m", Game.Text("Distance"));
		Assert.Equal(new Color(0, 1, 0), Game.Get<tk2dTextMesh>("PowerText").color);
		Assert.True(Game.Find("ChangJing").transform.position.y < ground);
		Assert.Equal("100", Game.Text("Mi"));
		Assert.True(Game.Active("Tip01"));
		// At power 30 the text is expected to turn from green to yellow.
		Manager.power = 30;
		Game.Do("wait 0.1");
		Assert.Equal(new Color(1, 1, 0), Game.Get<tk2dTextMesh>("PowerText").color);
		// Starting from 1.01, power runs down to 1 and stays there, with the warning at full
		// scale. Reloading the level hides Tip01 again.
		Manager.power = 1.01f;
		Game.Do("wait 1");
		Assert.Equal(1, Manager.power);
		Assert.Equal(Vector3.one, Game.Find("PowerWarning").transform.localScale);
		Game.Do("load Level01");
		Assert.False(Game.Active("Tip01"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		Run();
		// The pause tap prints an interstitial-ad line. A second later time is stopped, the panel
		// is at y = 0 and the black cover is partly visible.
		Assert.Contains("[ad] interstitial ad: gamepause", Game.Printed("click PauseButton IsPasue"));
		Assert.True(Game.Get<tk2dUICamera>("Camera02").enabled);
		Game.Do("wait 1");
		Assert.True(Manager.isPasue);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Game.Find("PasuePanel").transform.position.y);
		Assert.True(Game.Active("PasueText"));
		Assert.True(Game.Get<tk2dSlicedSprite>("BlackSprite").color.a > 0);
		// With timeScale at 0, a further second adds no distance.
		float distance = Manager.distance;
		Game.Do("wait 1");
		Assert.Equal(distance, Manager.distance);
		// After resume the panel returns to y = -60 and time runs again. One more second lets the
		// cover fade fully out.
		Game.Do("click ResumeButton UnPasue", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Manager.isPasue);
		Assert.True(Game.Get<tk2dUICamera>("Camera01").enabled);
		Assert.Equal(-60, Game.Find("PasuePanel").transform.position.y);
		Assert.True(Manager.distance > distance);
		Game.Do("wait 1");
		Assert.Equal(0, Game.Get<tk2dSlicedSprite>("BlackSprite").color.a);

		// Resumed before the cover is opaque: it still fades out.
		Game.Do("click PauseButton IsPasue", "wait 0.05", "click ResumeButton UnPasue", "wait 1");
		Assert.Equal(0, Game.Get<tk2dSlicedSprite>("BlackSprite").color.a);
	}

	/// <summary>An enemy on the ship: the last life ends the run.</summary>
	static void Crash()
	{
		// Spawned on the ship, the enemy hits it within 0.1 seconds. With no extra-life helper,
		// that one hit ends the run, as the tests that call this expect.
		Spawn("DiRen01", Ship);
		Game.Do("wait 0.1");
	}

	[Fact]
	public void TheLastLifeEndsTheRunAndTheResultsAreBanked()
	{
		Run();
		// Five seconds of play give a distance to bank. Score and coins are set just before the
		// crash, and everything printed during the next 6 seconds of results goes into one
		// capture.
		Game.Do("wait 5");
		Manager.score = 450;
		Manager.coins = 7;
		float distance = Manager.distance;
		string printed = Game.Printed(() => { Crash(); Game.Do("wait 6"); });
		Assert.True(Manager.isGameOver);
		Assert.Equal(0, Game.Find("Result").transform.position.y);
		Assert.Equal("450", Game.Text("ScoreCount"));
		Assert.Equal(2, PlayerPrefs.GetInt("allScrew"));
		// Banked coins are the run's coins plus one per whole 100 m. The cast to int comes before
		// the division, so a distance of 185.3 gives 7 + 185 / 100 = 8.
		Assert.Equal(7 + (int)distance / 100, PlayerPrefs.GetInt("allCoins"));
		Assert.Equal(distance, PlayerPrefs.GetFloat("bestDistance"), 1);
		// A first run sets bestDistance, so the Cup shows. Exactly one gamegift ad line is
		// printed, and the ship's collider is off.
		Assert.True(Game.Active("Cup"));
		Assert.Contains("[leaderboard] score reported: " + (int)Manager.distance, printed);
		Assert.Single(printed.Split('\n'), line => line.Contains("[ad] interstitial ad: gamegift"));
		Assert.True(Game.Active("AllMoney") && Game.Active("ResultButtons"));
		Assert.False(Game.Active("AddScrew"));
		Assert.False(Game.Get<BoxCollider>("Player01").enabled);

		// The restarted run ends after about 3 seconds, shorter than the first, so the Cup stays
		// hidden and the best distance is kept.
		Game.Do("click RestartButton Restart", "wait 3");
		Crash();
		Game.Do("wait 6");
		Assert.False(Game.Active("Cup"));
		Assert.Equal(distance, PlayerPrefs.GetFloat("bestDistance"), 1);
	}

	[Fact]
	public void TheScrewMultiplierMultipliesTheTalliedScrews()
	{
		Game.NewSave();
		// 1000 coins cover the Screw4 multiplier. With score 400, the results show x4, the saved
		// screws are expected to reach 2 + 2 × 4 = 10, and the bought icon grows to 1.5.
		PlayerPrefs.SetInt("allCoins", 1000);
		Game.Do("load Start", "load Level01", "wait 1.5", "click Screw4 Screw4", "wait 1");
		Manager.score = 400;
		Crash();
		Game.Do("wait 6");
		Assert.True(Game.Active("AddScrew"));
		Assert.Equal("x4", Game.Text("AddScrew"));
		Assert.True(Game.Active("ScrewX4"));
		Assert.Equal(2 + 2 * 4, PlayerPrefs.GetInt("allScrew"));
		Assert.Equal(1.5f, Game.Find("Screw4Icon").transform.localScale.x);
	}

	[Fact]
	public void TheExtraLifeHelperTakesTheFirstHit()
	{
		Game.NewSave();
		// Helper 5 in slot one raises lives to 2. The first hit costs a life and removes that
		// helper, leaving an explosion; the second hit ends the run.
		PlayerPrefs.SetInt("group01", 5);
		Game.Do("load Start", "load Level01", "wait 1.5");
		Assert.Equal(2, PlayerManager.lives);
		Crash();
		Assert.False(Manager.isGameOver);
		Assert.Equal(1, PlayerManager.lives);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "SmallPlayer05" && o.activeInHierarchy);
		Assert.Contains(Engine.Objects, o => o.name == "Explosion(Clone)");
		Crash();
		Assert.True(Manager.isGameOver);
	}

	[Fact]
	public void AfterTheRunRestartNeedsPowerAndUpgradeGoesToTheMenu()
	{
		Run();
		Crash();
		// The first restart goes back to Level01 with a live run.
		Game.Do("wait 6", "click RestartButton Restart", "wait 2");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.False(Manager.isGameOver);
		Crash();
		// After key t, the restart button is expected to show low power with the X icon. A restart
		// tap then opens InfosGroup instead of reloading, and the upgrade tap goes to the Menu
		// scene.
		Game.Do("wait 6", "key t");
		Assert.Equal("X", Game.Get<tk2dSprite>("RestartIcon").spriteName);
		Assert.True(Game.Active("RestartLowPower") && !Game.Active("RestartText"));
		Game.Do("click RestartButton Restart", "wait 1");
		Assert.True(Game.Active("InfosGroup"));
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.True(Manager.isGameOver);
		Assert.Contains("[leaderboard] leaderboard shown", Game.Printed("click CupGameCenter GameCenterClick"));
		Game.Do("click MenuButton UpgradeButton", "wait 2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
