/*
 * Tests drive the start scene through the Game helper's scripted commands, a fresh save from
 * Game.NewSave and PlayerPrefs, then check static manager values, scene objects and printed log
 * lines. Each test begins with NewSave, so earlier tests only matter where a test reloads "Start"
 * on purpose.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void LaunchOnANewSaveSetsTheStartingValues()
	{
		// NewSave leaves the game on the Start scene, so every value below is read right after a
		// first launch.
		Game.NewSave();
		Assert.Equal("Start", Application.loadedLevelName);
		Assert.Equal(100, Manager.power);
		Assert.Equal(3, Manager.superBulletBigCount);
		Assert.Equal(1, PlayerPrefs.GetInt("battery"));
		// All four ships start at level one, checked together in one array comparison.
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { PlayerManager.player01Level, PlayerManager.player02Level, PlayerManager.player03Level, PlayerManager.player04Level });
		Assert.Equal(1, SkillManager.scoreLevelMax);
		Assert.Equal(new[] { 20f, 10f, 2f }, new[] { SkillManager.magnetTimeMax, SkillManager.superBulletTimeMax, SkillManager.speedUpTimeMax });
		Assert.Equal(20f, PlayerManager.limitPos.x, 2);
		Assert.Equal(35.5f, PlayerManager.limitPos.y, 2);
		Assert.Equal(35.5f, Game.Get<Camera>("Main Camera").orthographicSize);
		Assert.Equal(0.96f, Game.Find("Title").transform.localScale.x);
		Assert.Equal(0, PlayerPrefs.GetInt("font"));
		Assert.Equal("Tap to start", Game.Text("TapText"));
		Assert.Equal("doller", Game.Get<tk2dSprite>("PriceSignSprite").spriteName);
	}

	[Fact]
	public void ASpentCountIsNotRefilledOnTheNextLaunch()
	{
		Game.NewSave();
		Manager.EditSuperBulletBigCount(0, 3);
		PlayerPrefs.SetFloat("power", 40);
		// The reload must read the spent count and the lowered power back from the save rather
		// than restoring the first-launch 3 and 100.
		Game.Do("load Start");
		Assert.Equal(0, Manager.superBulletBigCount);
		Assert.Equal(40, Manager.power);
	}

	[Fact]
	public void AChineseDeviceSavesFontOneAndShowsTheChineseText()
	{
		Game.NewSave();
		// The language is set before the reload, so the font choice is made and saved during that
		// load.
		Application.systemLanguage = SystemLanguage.Chinese;
		Game.Do("load Start");
		Assert.Equal(1, PlayerPrefs.GetInt("font"));
		Assert.Equal("点击开始", Game.Text("TapText"));
		Assert.Equal("ChineseFont", Game.Get<tk2dTextMesh>("TapText").font.name);
		Assert.Equal("rmb", Game.Get<tk2dSprite>("PriceSignSprite").spriteName);
	}

	[Fact]
	public void TheAdsShowOnStartMenuLevelAndQuit()
	{
		// The gamestart interstitial prints on the fresh launch, and the later loads of Start must
		// not repeat it.
		Assert.Contains("[ad] interstitial ad: gamestart", Game.Printed(Game.NewSave));
		string printed = Game.Printed("load Start", "load Menu", "load Level01");
		Assert.DoesNotContain("gamestart", printed);
		Assert.Contains("[ad] banner ad at 7", printed);
		Assert.Contains("[ad] banner ad closed", printed);
		Assert.Contains("[ad] interstitial ad: gameexit", Game.Printed(Host.Quit));
	}

	[Fact]
	public void TapToStartFadesOutThenLoadsTheRunOrTheMenu()
	{
		Game.NewSave();
		var cover = Game.Get<tk2dSlicedSprite>("Cover");
		// The cover starts partly transparent and is clear after one second. After the tap it
		// fades back in, and the scene changes only once about a second has passed.
		Assert.True(cover.color.a < 1);
		Game.Do("wait 1");
		Assert.Equal(0, cover.color.a);
		Game.Do("click TapToStart Click", "wait 0.3");
		Assert.True(cover.color.a > 0 && Application.loadedLevelName == "Start");
		Game.Do("wait 1");
		Assert.Equal("Level01", Application.loadedLevelName);

		// Pressing t before tapping sends the tap to Menu instead of Level01, and the upgrade
		// button goes to Menu directly.
		Game.Do("load Start", "key t", "click TapToStart Click", "wait 2");
		Assert.Equal("Menu", Application.loadedLevelName);
		Game.Do("load Start", "click UpgradeButton UpgradeButton", "wait 2");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ASavedShipChoiceThatIsNotBoughtFallsBackToTheFirst()
	{
		Game.NewSave();
		// A saved choice of 2 with only player02 set is reset to 0 on tap, while a choice of 1 is
		// kept.
		PlayerPrefs.SetInt("players", 2);
		PlayerPrefs.SetInt("player02", 1);
		Game.Do("load Start", "click TapToStart Click");
		Assert.Equal(0, PlayerPrefs.GetInt("players"));
		PlayerPrefs.SetInt("players", 1);
		Game.Do("load Start", "click TapToStart Click");
		Assert.Equal(1, PlayerPrefs.GetInt("players"));
	}

	[Fact]
	public void OptionsSlideOpenAndShutAndSwitchTheSound()
	{
		Game.NewSave();
		var panel = Game.Find("OptionGroup").transform;
		// Each click moves the panel between y 0 and y -20 within half a second.
		Game.Do("click OptionButton OptionClick", "wait 0.5");
		Assert.Equal(0, panel.position.y);
		Game.Do("click OptionButton OptionClick", "wait 0.5");
		Assert.Equal(-20, panel.position.y);
		Game.Do("click AudioButton AudioClick");
		Assert.True(AudioListener.pause);
		// The muted state survives a reload: the toggle comes back off, and clicking it unpauses
		// audio.
		Game.Do("load Start");
		Assert.False(Game.Get<tk2dUIToggleButton>("AudioButton").IsOn);
		Game.Do("click AudioButton AudioClick");
		Assert.False(AudioListener.pause);
		Assert.Contains("[leaderboard] leaderboard shown", Game.Printed("click GameCenterButton GameCenterClick"));
	}

	[Fact]
	public void TheFullVersionPanelOpensOnAboutHalfTheStarts()
	{
		Game.NewSave();
		// A fixed seed makes the twenty draws repeatable, so the range 5 to 15 checks roughly half
		// without random failures.
		Game.Do("seed 7");
		int opened = 0;
		for (int i = 0; i < 20; i++)
		{
			Game.Do("load Start", "wait 0.5");
			if (Game.Active("FullVersionGroup")) opened++;
		}
		Assert.InRange(opened, 5, 15);
		// Reseeding replays the same draws, so the loop reaches an opening already seen in the
		// twenty above.
		Game.Do("seed 7");
		while (!Game.Active("FullVersionGroup")) Game.Do("load Start", "wait 0.5");
		Assert.Contains("OpenURL: https://", Game.Printed("click FullButton FullClick"));
	}

	[Fact]
	public void FreeCoinsStaysHiddenForTheFirstThreeLoads()
	{
		Game.NewSave();
		Assert.False(Game.Active("FreeCoins"));
		// The fresh save is the first load, and two reloads make three with FreeCoins still
		// hidden. The fourth load shows it.
		Game.Do("load Start", "load Start");
		Assert.False(Game.Active("FreeCoins"));
		Game.Do("load Start");
		Assert.True(Game.Active("FreeCoins"));
	}

	[Fact]
	public void TestKeysClearTheSaveAddCoinsAndScrewsAndEmptyThePower()
	{
		Game.NewSave();
		// m adds 10000 coins and screws, t drops power to 1 both in memory and in the save, and c
		// clears the save so coins and battery read 0.
		Game.Do("key m");
		Assert.Equal(new[] { 10000, 10000 }, new[] { PlayerPrefs.GetInt("allCoins"), PlayerPrefs.GetInt("allScrew") });
		Game.Do("key t");
		Assert.Equal(1, Manager.power);
		Assert.Equal(1, PlayerPrefs.GetFloat("power"));
		Game.Do("key c");
		Assert.Equal(0, PlayerPrefs.GetInt("allCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("battery"));
	}
}
