/*
 * Registers the three scene builders with Engine and holds the construction helpers that the scene
 * methods of this partial class share. Every object starts in Go, which names it, parents it if a
 * parent is given and then sets its local position, so x and y are relative to the parent, or to
 * the world when the parent is null. The widget helpers add one component to such an object and
 * set a few of its fields. Each scene method calls Basics first and uses its out parameters to
 * wire AdManager and UIManager into later panels and buttons.
 */
using System;
using UnityEngine;

/// <summary>
/// The three scenes, built in code: objects named as the scripts find them, each script placed in
/// the scene whose objects it uses, inspector fields set to plain values, art left blank (sprite
/// names only). Prefabs are inactive template objects outside any pool.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		// Each name is paired with the method that builds that scene.
		Engine.Register("Start", StartScene);
		Engine.Register("Menu", MenuScene);
		Engine.Register("Level01", LevelScene);
	}

	// ---------------------------------------------------------------- helpers

	static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		// The position is set after parenting so that it is read as local to the parent. Unity's
		// bool check on the parent is false for null.
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Returning the typed component lets callers set its fields directly on the result.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	static GameObject Prefab(string name)
	{
		var go = Go(name);
		// A prefab is a root object, deactivated as soon as it is made.
		go.SetActive(false);
		return go;
	}

	static BoxCollider Box(GameObject go, float width, float height, bool trigger)
	{
		var box = Add<BoxCollider>(go);
		box.size = new Vector3(width, height, 1);
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Button(string name, GameObject parent, float x = 0, float y = 0, float width = 8, float height = 4)
	{
		var go = Go(name, parent, x, y);
		// Buttons get a non-trigger collider, while gameplay boxes are built as triggers.
		Box(go, width, height, false);
		return go;
	}

	static tk2dSprite Sprite(string name, GameObject parent, string sprite, float x = 0, float y = 0)
	{
		var s = Add<tk2dSprite>(Go(name, parent, x, y));
		// An empty sprite name is passed wherever the art is left blank.
		s.SetSprite(sprite);
		return s;
	}

	static tk2dSlicedSprite Sliced(string name, GameObject parent, string sprite, float x = 0, float y = 0)
	{
		var s = Add<tk2dSlicedSprite>(Go(name, parent, x, y));
		s.SetSprite(sprite);
		return s;
	}

	static tk2dTextMesh Text(string name, GameObject parent, string text = "", float x = 0, float y = 0)
	{
		var t = Add<tk2dTextMesh>(Go(name, parent, x, y));
		t.text = text;
		return t;
	}

	static AudioSource Sound(GameObject go, float length = 0.5f)
	{
		var source = Add<AudioSource>(go);
		// Every source starts with playOnAwake false, so a caller that wants auto-play has to set
		// it afterward.
		source.playOnAwake = false;
		source.clip = new AudioClip { name = go.name + "Sound", length = length };
		return source;
	}

	static GameCount Label(string name, GameObject parent, GameCount.type type, float x, float y)
	{
		var go = Go(name, parent, x, y);
		var count = Add<GameCount>(go);
		count._type = type;
		count.green = new Color(0, 1, 0);
		count.yellow = new Color(1, 1, 0);
		count.red = new Color(1, 0, 0);
		// The text mesh goes on a child named NAMEText, not on the GameCount object.
		Text(name + "Text", go);
		return count;
	}

	/// <summary>A pop-up panel (GroupScaleTo) named as the scripts find it, with its group01 and a close button.</summary>
	static GroupScaleTo Panel(string name, GameObject parent, out GameObject group)
	{
		var panel = Go(name, parent);
		group = Go(name + "Group", panel);
		// Every panel's close button sits at (16, 24) inside its group, with a 4 by 4 collider.
		Button(name + "Close", group, 16, 24, 4, 4);
		var scale = Add<GroupScaleTo>(panel);
		scale.group01 = group;
		return scale;
	}

	/// <summary>"Infos" with BatteryInfoSwitch and its three messages.</summary>
	static GroupScaleTo Infos()
	{
		GameObject group;
		// Infos is not cached, so each call builds another Infos panel.
		var scale = Panel("Infos", null, out group);
		var info = Add<BatteryInfoSwitch>(scale.gameObject);
		info.lowPower = Text("LowPowerInfo", group, "Out of power: wait or use a battery").gameObject;
		info.noMoreBattery = Text("NoMoreBattery", group, "No batteries left").gameObject;
		info.videoNotReady = Text("VideoNotReady", group, "Video not ready").gameObject;
		return scale;
	}

	/// <summary>"Main Camera", "Initialize" (with AdManager), "UIManager" with three UI cameras, "LoadingCamera".</summary>
	static void Basics(out AdManager ad, out UIManager ui, out LoadingCamera loading)
	{
		var cameraObject = Go("Main Camera");
		// The starting orthographic size of 35.5 equals iphone5Size.
		Add<Camera>(cameraObject).orthographicSize = 35.5f;
		var size = Add<SizeSwitch>(cameraObject);
		size._type = SizeSwitch.type.camera;
		size.ipadSize = 26.7f;
		size.iphone4Size = 30;
		size.iphone5Size = 35.5f;
		Add<CameraNoise>(cameraObject);

		var init = Go("Initialize");
		Add<Initialize>(init);
		// AdManager shares the Initialize object with Initialize.
		ad = Add<AdManager>(init);

		var uiObject = Go("UIManager");
		ui = Add<UIManager>(uiObject);
		ui.Camera01 = Add<tk2dUICamera>(Go("Camera01", uiObject));
		ui.Camera02 = Add<tk2dUICamera>(Go("Camera02", uiObject));
		ui.camera03 = Add<tk2dUICamera>(Go("Camera03", uiObject));

		var loadingObject = Go("LoadingCamera");
		loading = Add<LoadingCamera>(loadingObject);
		Sliced("Cover", loadingObject, "Black").color = Color.black;
	}

	// ---------------------------------------------------------------- Start

	static void StartScene()
	{
		AdManager ad;
		UIManager ui;
		LoadingCamera loading;
		Basics(out ad, out ui, out loading);

		var title = Go("Title", null, 0, 18);
		Sprite("TitleSprite", title, "Title");
		Add<EmitterSwitch>(title);
		Add<BatteryEnableSwitch>(title).adManager = ad;

		var tap = Button("TapToStart", null, 0, -10, 20, 5);
		// TapToStart grows to 1.1 over 0.5 seconds and is given the LoadingCamera that Basics
		// created.
		var start = Add<TapToStart>(tap);
		start.easeType = iTween.EaseType.easeInSine;
		start.targerSize = 1.1f;
		start.targerTime = 0.5f;
		start.loading = loading;
		var tapText = Text("TapText", tap);
		var font = Add<FontSwitch>(tapText.gameObject);
		font.english = "Tap to start";
		font.chinese = "点击开始";
		font.englishDate = new tk2dFontData { name = "EnglishFont" };
		font.chineseDate = new tk2dFontData { name = "ChineseFont" };
		// The upgrade button is a child of the tap button, 8 units below it.
		Text("UpgradeText", Button("UpgradeButton", tap, 0, -8, 16, 4), "Upgrade");

		var option = Go("Option");
		var options = Add<Option>(option);
		options.adManager = ad;
		Button("OptionButton", option, 16, -30, 4, 4);
		options.groupTransform = Go("OptionGroup", option, 16, -20);
		options.toggleButton = Add<tk2dUIToggleButton>(Button("AudioButton", options.groupTransform, 0, 0, 4, 4));
		Button("GameCenterButton", options.groupTransform, 0, 6, 4, 4);

		GameObject fullGroup;
		var full = Panel("FullVersion", null, out fullGroup);
		Add<FullVersion>(full.gameObject).adManager = ad;
		Text("FullText", Button("FullButton", fullGroup, 0, -6, 16, 5), "Get the full version");

		var free = Button("FreeCoins", null, -16, -30, 4, 4);
		Sprite("FreeCoinsIcon", free, "FreeCoins");
		Add<FreeCoinsSwitch>(free);
		var review = Add<SwitchReviewLink>(free);
		review.free = "Free coins";
		review.paid = "Rate us";
		review.adManager = ad;

		var sign = Go("PriceSign", null, -16, 30);
		Sprite("PriceSignSprite", sign, "");
		Add<FontSpriteSwitch>(sign);
	}
}
