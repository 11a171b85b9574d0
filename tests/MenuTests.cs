/*
 * Plays the Menu scene from a new save and checks ship selection, level-ups, unlocks, the shop,
 * helper slots and the power panel. Each test taps named buttons, then reads the saved values and
 * scene objects. Every test goes through Menu, which makes a new save and loads the scene before
 * any commands. Purchases open a confirm step, so a tap on the item is followed by a wait and an
 * OkButton tap before anything is saved. Tests that change saved values reload the scene, and key
 * m is used where a test needs the 10000 coins and screws that the balances count from.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void Menu(params string[] commands)
	{
		Game.NewSave();
		Game.Do("load Menu");
		Game.Do(commands);
	}

	[Fact]
	public void TheArrowsStepTheShipWithinItsRangeAndTheHangarFollows()
	{
		// Two taps on the right arrow select ship index 2: the hangar is expected at x = -80, the
		// dot mark over Dot03, and Info03 shown.
		Menu("click Select02 Select02", "click Select02 Select02", "wait 3");
		Assert.Equal(2, PlayerManager.players);
		Assert.Equal(-80, Game.Find("Players").transform.position.x, 1);
		Assert.Equal(Game.Find("Dot03").transform.position.x, Game.Find("DotMark").transform.position.x, 1);
		Assert.True(Game.Active("Info03") && !Game.Active("Info01"));
		Assert.Equal("01", Game.Text("LevelCount"));
		Assert.Equal(13, Game.Get<tk2dTiledSprite>("LevelPoints").dimensions.x);
		Assert.Equal("Bullet02Level01", Game.Get<tk2dSprite>("LevelBullet").spriteName);
		// A third step reaches the last ship and hides the right arrow, which then refuses taps.
		// Three steps left return to ship 0 and hide the left arrow.
		Game.Do("click Select02 Select02");
		Assert.False(Game.Active("Select02"));
		Assert.Contains("takes no tap", Game.Printed("click Select02 Select02"));
		Game.Do("click Select01 Select01", "click Select01 Select01", "click Select01 Select01");
		Assert.Equal(0, PlayerManager.players);
		Assert.False(Game.Active("Select01"));
		// selectTimes is expected to be 3, the right steps that moved, with the refused tap and
		// the left steps not counted.
		Assert.Equal(3, PlayerPrefs.GetInt("selectTimes"));
	}

	[Fact]
	public void TheTipHidesAfterMoreThanFiveStepsRight()
	{
		Menu();
		// Five saved steps still show the tip; six hide it.
		PlayerPrefs.SetInt("selectTimes", 5);
		Game.Do("load Menu");
		Assert.True(Game.Active("SelectTips"));
		PlayerPrefs.SetInt("selectTimes", 6);
		Game.Do("load Menu");
		Assert.False(Game.Active("SelectTips"));
	}

	[Fact]
	public void LevelUpTakesTheScrewsAndRaisesTheSavedLevel()
	{
		Menu("key m", "wait 0.1");
		// Ship 1's level-up costs 8 screws at level 1 and 16 at level 2. A tap opens the confirm
		// camera, and OK saves the level, takes the price and plays LevelUpGlow.
		Assert.Equal("8", Game.Text("LevelUpPrice"));
		Assert.Equal("Button01", Game.Get<tk2dSlicedSprite>("LevelUpGround").spriteName);
		Game.Do("click LevelUpButton LevelUpButtonClick", "wait 0.5");
		Assert.True(Game.Get<tk2dUICamera>("Camera03").enabled);
		Game.Do("click OkButton OkButton", "wait 0.5");
		Assert.Equal(2, PlayerManager.player01Level);
		Assert.Equal(2, PlayerPrefs.GetInt("player01Level"));
		Assert.Equal(10000 - 8, PlayerPrefs.GetInt("allScrew"));
		Assert.Equal("LevelUpGlow", Game.Get<tk2dSpriteAnimator>("Glow").playing);
		Assert.Equal("16", Game.Text("LevelUpPrice"));
		Assert.False(Game.Active("AreYouSureGroup"));
	}

	[Fact]
	public void LevelUpShortOfScrewsShowsNotEnoughAndAppliesNothing()
	{
		// Without key m a new save has no screws, so the ground is Button02 and the panel says not
		// enough. OK then applies nothing.
		Menu("click LevelUpButton LevelUpButtonClick", "wait 0.5");
		Assert.Equal("Button02", Game.Get<tk2dSlicedSprite>("LevelUpGround").spriteName);
		Assert.True(Game.Active("NotEnoughText") && !Game.Active("AreYouSureText"));
		Game.Do("click OkButton OkButton", "wait 0.5");
		Assert.Equal(1, PlayerManager.player01Level);
		Assert.Equal(0, Manager.allScrew);
	}

	[Fact]
	public void TheOtherShipsCostFifteenScrewsALevelAndLevelSixtyHidesTheButton()
	{
		Menu("click Select02 Select02", "wait 0.1");
		// Other ships cost 15 screws a level. A saved level of 60 is expected to hide the level-up
		// button once the menu is reloaded through Start.
		Assert.Equal("15", Game.Text("LevelUpPrice"));
		PlayerPrefs.SetInt("player02Level", 60);
		Game.Do("load Start", "load Menu");
		Assert.False(Game.Active("LevelUpButton"));
	}

	[Fact]
	public void UnlockTakesTheCoinsAndTheCoverSlidesAway()
	{
		Menu("key m", "click Select02 Select02", "wait 0.5");
		// Ship 2 is locked: its cover sits at y = -24 and Start is disabled. Unlocking it for 5000
		// leaves 10000 - 5000 = 5000 coins and slides the cover down to -50.
		Assert.Equal(-24, Game.Find("PlayerLock").transform.position.y);
		Assert.False(Game.Get<BoxCollider>("StartButton").enabled);
		Assert.Equal("5000", Game.Text("UnlockPrice"));
		Game.Do("click UnlockButton PlayerUnlock", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("player02"));
		Assert.Equal(5000, Manager.allCoins);
		Assert.Equal(-50, Game.Find("PlayerLock").transform.position.y);
		Assert.True(Game.Get<BoxCollider>("StartButton").enabled);
	}

	[Fact]
	public void TheFourthShipCostsTwentyThousandAndShortCoinsBuyNothing()
	{
		Menu("key m", "click Select02 Select02", "click Select02 Select02", "click Select02 Select02", "wait 0.5");
		// Ship 4 costs 20000, more than the 10000 coins, so the ground is Button02 and confirming
		// buys nothing.
		Assert.Equal("20000", Game.Text("UnlockPrice"));
		Assert.Equal("Button02", Game.Get<tk2dSlicedSprite>("UnlockGround").spriteName);
		Game.Do("click UnlockButton PlayerUnlock", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("player04"));
		Assert.Equal(10000, Manager.allCoins);
	}

	[Fact]
	public void AShopPurchaseLevelsTheItemAndTakesItsPrice()
	{
		Menu("key m", "click ShopButton ShopButton", "wait 0.5");
		// The shop opens on the helpers tab, and the item tab switches its ground to Ground01.
		Assert.True(Game.Get<tk2dUICamera>("Camera02").enabled);
		Assert.True(Game.Active("SmallPlayers") && !Game.Active("Items"));
		Game.Do("click ItemTab OnItemClick");
		Assert.Equal("Ground01", Game.Get<tk2dSlicedSprite>("ItemTabGround").spriteName);
		Assert.Equal("100", Game.Text("SpeedUpPrice"));
		// Speed-up bought for 100 coins moves to level 1: the panel should show 3s now, 4s next
		// and a price of 200, with the first star at full scale and the second at zero.
		Game.Do("click SpeedUpButton Click", "wait 0.5", "click OkButton OkButton", "wait 1");
		Assert.Equal(1, SkillManager.speedUpLevel);
		Assert.Equal("3s", Game.Text("SpeedUpCount"));
		Assert.Equal("4s", Game.Text("SpeedUpNext"));
		Assert.Equal(10000 - 100, PlayerPrefs.GetInt("allCoins"));
		Assert.Equal("200", Game.Text("SpeedUpPrice"));
		Assert.Equal(Vector3.one, Game.Find("SpeedUpStar1").transform.localScale);
		Assert.Equal(Vector3.zero, Game.Find("SpeedUpStar2").transform.localScale);
		Assert.True(Game.Active("Items"));

		// The expected balance spends 100 + 300 + 100 + 500 = 1000 of the 10000. The big-bullet
		// buy takes the saved 3 to 4, the magnet's top rises to 25 and the score level's top to 2.
		Game.Do("click ChongJiBoButton Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(4, PlayerPrefs.GetInt("superBulletBigCount"));
		Game.Do("click MagnetButton Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(25, SkillManager.magnetTimeMax);
		Game.Do("click ScoreLevelButton Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(2, SkillManager.scoreLevelMax);
		Assert.Equal(10000 - 100 - 300 - 100 - 500, Manager.allCoins);
	}

	[Fact]
	public void ShopItemsStopAtTheirTopLevelAndAPriceAboveTheCoinsIsNotEnough()
	{
		Menu();
		// At their top levels, super bullet level 5 shows Max and 35s with no button, and
		// score-level max 3 hides its button. 99 coins are one short of speed-up's 100, so its
		// ground is Button02 and confirming changes nothing.
		PlayerPrefs.SetInt("superBulletLevel", 5);
		PlayerPrefs.SetFloat("superBulletTimeMax", 35);
		PlayerPrefs.SetInt("scoreLevelMax", 3);
		PlayerPrefs.SetInt("allCoins", 99);
		Game.Do("load Start", "load Menu", "click ShopButton ShopButton", "wait 0.5", "click ItemTab OnItemClick");
		Assert.Equal("Max", Game.Text("SuperBulletNext"));
		Assert.Equal("35s", Game.Text("SuperBulletCount"));
		Assert.False(Game.Active("SuperBulletButton"));
		Assert.False(Game.Active("ScoreLevelButton"));
		Assert.Equal("Button02", Game.Get<tk2dSlicedSprite>("SpeedUpGround").spriteName);
		Game.Do("click SpeedUpButton Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(0, SkillManager.speedUpLevel);
		Assert.Equal(99, Manager.allCoins);
	}

	[Fact]
	public void AHelperIsBoughtLevelledAndPutIntoASlot()
	{
		Menu("key m", "click ShopButton ShopButton", "wait 0.5");
		// Helper 1 unlocks for 500 coins, then upgrades with screws: 20 for the first level and 40
		// for the next.
		Assert.Equal("500", Game.Text("smallPlayer01UnlockPrice"));
		Game.Do("click smallPlayer01Unlock Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("smallPlayer01"));
		Assert.Equal(9500, Manager.allCoins);
		Assert.True(Game.Active("smallPlayer01Upgrade") && !Game.Active("smallPlayer01Unlock"));
		Assert.Equal("20", Game.Text("smallPlayer01UpgradePrice"));
		Game.Do("click smallPlayer01Upgrade Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("smallPlayer01Level"));
		Assert.Equal(10000 - 20, Manager.allScrew);
		Assert.Equal("40", Game.Text("smallPlayer01UpgradePrice"));

		// In the slot picker an unowned helper's icon is black and refuses taps. The owned one
		// goes into slot one (group01 = 1), closes the picker and turns its icon gray.
		Game.Do("click ShopClose SetActiveFalse", "wait 0.5", "click SlotLeft Click", "wait 0.5");
		Assert.Equal(Color.black, Game.Get<tk2dSprite>("Helper02Icon").color);
		Assert.Contains("takes no tap", Game.Printed("click Helper02 Click"));
		Game.Do("click Helper01 Click", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("group01"));
		Assert.Equal("SmallPlayer01Icon", Game.Get<tk2dSprite>("SlotLeftIcon").spriteName);
		Assert.False(Game.Active("SelectSmallPlayerGroup"));
		Assert.Equal(Color.gray, Game.Get<tk2dSprite>("Helper01Icon").color);
	}

	[Fact]
	public void AHelperAtLevelFiveHasNoUpgradeAndTheSecondSlotIsBought()
	{
		Menu("key m");
		// A helper saved at level 5 shows neither an upgrade nor an unlock button.
		PlayerPrefs.SetInt("smallPlayer03", 1);
		PlayerPrefs.SetInt("smallPlayer03Level", 5);
		Game.Do("click ShopButton ShopButton", "wait 0.5");
		Assert.False(Game.Active("smallPlayer03Upgrade") || Game.Active("smallPlayer03Unlock"));
		Game.Do("click ShopClose SetActiveFalse", "wait 0.5");
		// The right slot stays closed until bought for 3000, leaving 7000. Its button then refuses
		// taps, and helper 3 can go into slot two.
		Assert.False(Game.Get<BoxCollider>("SlotRight").enabled);
		Assert.Equal("3000", Game.Text("LockPrice"));
		Game.Do("click LockButton Click", "wait 0.5", "click OkButton OkButton", "wait 0.5");
		Assert.Equal(1, PlayerPrefs.GetInt("group02Lock"));
		Assert.Equal(7000, Manager.allCoins);
		Assert.False(Game.Active("SlotLock"));
		Assert.Contains("LockButton takes no tap now", Game.Printed("click LockButton Click"));
		Game.Do("click SlotRight Click", "wait 0.5", "click Helper03 Click", "wait 0.5");
		Assert.Equal(3, PlayerPrefs.GetInt("group02"));
	}

	[Fact]
	public void WithNoPowerStartOpensThePowerPanelAndABatteryRefillsIt()
	{
		// Full power reads 100% with the clip at width 1. After key t, Start stays in the menu and
		// opens the power panel with a countdown from 29 minutes, saving test as 1.
		Menu("wait 0.5");
		Assert.Equal("100%", Game.Text("PowerText"));
		Assert.Equal(1, Game.Get<tk2dClippedSprite>("PowerClip").ClipRect.width);
		Game.Do("key t", "click StartButton StartButton", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Game.Active("PowerEditorGroup"));
		Assert.StartsWith("29:", Game.Text("CountDown"));
		Assert.True(Game.Active("StartLowPower"));
		Assert.Equal("ButtonRed", Game.Get<tk2dSlicedSprite>("StartGround").spriteName);
		Assert.True(Game.Get<BoxCollider>("AddBattery").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("test"));
		// Using a battery refills power to 100, spends the one battery and clears test.
		Game.Do("click UseBattery Battery", "wait 1");
		Assert.Equal(100, Manager.power);
		Assert.Equal(100, PlayerPrefs.GetFloat("power"));
		Assert.Equal(0, PlayerPrefs.GetInt("battery"));
		Assert.Equal("0", Game.Text("BatteryLabel"));
		Assert.Equal(0, PlayerPrefs.GetInt("test"));
		Assert.False(Game.Active("PowerEditorGroup"));

		// With no batteries left, AddBattery shows NoMoreBattery, power stays at 1, and Start
		// still stays in the menu.
		Game.Do("key t", "click AddBattery Battery", "wait 0.5");
		Assert.True(Game.Active("NoMoreBattery") && !Game.Active("LowPowerInfo"));
		Assert.Equal(1, Manager.power);
		Game.Do("click StartButton StartButton", "wait 2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ASavedCountdownResumesOnTheNextLaunch()
	{
		Menu("key t");
		// The saved time is set 10 minutes back unless it is before 00:10, so the day fields never
		// roll back. At 14:37, for example, it saves 14:27, and the countdown should read 29 - 10
		// = 19, or 18 if a minute turns during the reload.
		var now = DateTime.Now;
		var then = now.TimeOfDay.TotalMinutes >= 10 ? now.AddMinutes(-10) : now;
		foreach (var (key, value) in new[] { ("test", 1), ("minute", then.Minute), ("hour", then.Hour), ("day", then.Day), ("mouth", then.Month), ("year", then.Year) })
			PlayerPrefs.SetInt(key, value);
		Game.Do("load Start", "load Menu", "wait 0.1");
		int left = 29 - (int)Math.Round((now - then).TotalMinutes);
		Assert.Matches("^(" + left + "|" + (left - 1) + "):", Game.Text("CountDown"));
		Assert.True(Game.Active("LowPowerInfo"));
		// A saved year one earlier puts the countdown long past, so the menu is expected to
		// restore power to 100.
		PlayerPrefs.SetInt("year", then.Year - 1);
		Game.Do("load Start", "load Menu", "wait 1");
		Assert.Equal(100, Manager.power);
	}

	[Fact]
	public void StartWithPowerLoadsTheRunAndBackLoadsTheTitle()
	{
		// With power, Start loads Level01, and Back in the menu loads the Start scene.
		Menu("click StartButton StartButton", "wait 2");
		Assert.Equal("Level01", Application.loadedLevelName);
		Game.Do("load Menu", "click BackButton BackButton", "wait 2");
		Assert.Equal("Start", Application.loadedLevelName);
	}
}
