/*
 * Host drives the game from text commands. Start fixes the culture and gravity, registers the
 * scenes and loads Start. Run turns each input line into one command and sends it to Load, Click,
 * Drag or Engine. Each command advances frames through Engine.Frame, so its effects have played
 * out before the next line runs. Named finds objects by name for Click, Show and the tests, and
 * Figures and Show build the text that the show command prints.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>The host's commands: load, wait, click, drag, key, seed and show (see README).</summary>
public static class Host
{
	public static void Start()
	{
		// The invariant culture makes number parsing and the printed figures use "." on any
		// machine locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The game's physics setting: a pickup pushed up by CoinsDrop / ItemsDrop falls back through the ship's row.
		Physics.gravity = new Vector3(0, -50, 0);
		Scenes.Register();
		Run("load Start");
	}

	/// <summary>At the end of the input every object gets OnApplicationQuit.</summary>
	public static void Quit() { Engine.Broadcast("OnApplicationQuit"); }

	public static void Run(string line)
	{
		int hash = line.IndexOf('#');
		// Text after '#' is ignored. Splitting on a null separator array splits on whitespace and
		// drops empty entries, so "wait 0.5  # pause" gives the words wait and 0.5.
		var words = (hash < 0 ? line : line.Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string command = words[0];
		float number = 0;
		// A number counts only with exactly two words. For example, "wait 0.5" gives 0.5, and
		// Math.Round(0.5 * 60) = 30 frames.
		bool numeric = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		// A command with the wrong word count or a non-numeric argument falls through to the
		// unknown-command line.
		if (command == "load" && words.Length == 2) Load(words[1]);
		else if (command == "wait" && numeric) { for (int i = 0; i < Math.Round(number * 60); i++) Engine.Frame(); }
		else if (command == "click" && words.Length == 3) Click(words[1], words[2]);
		else if (command == "drag" && numeric) Drag(number);
		else if (command == "key" && words.Length == 2) { Engine.Key(words[1]); Engine.Frame(); }
		else if (command == "seed" && numeric) UnityEngine.Random.seed = (int)number;
		else if (command == "show" && words.Length <= 2) Console.WriteLine(words.Length == 1 ? Figures() : Show(words[1]));
		else Console.WriteLine("unknown command: " + string.Join(" ", words));
	}

	/// <summary>The scene is replaced at the end of a frame, then plays its first frame.</summary>
	static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>The active object of that name first, else an inactive one.</summary>
	public static GameObject Named(string name)
	{
		var all = Engine.Objects.Where(o => o.name == name).ToArray();
		// An active match wins. Among several inactive matches, the first in Engine.Objects order
		// is used.
		return all.FirstOrDefault(o => o.activeInHierarchy) ?? all.FirstOrDefault();
	}

	/// <summary>A tap: flips the button's toggle if it has one, then sends METHOD upwards from it.</summary>
	static void Click(string name, string method)
	{
		var button = Named(name);
		if (button == null) { Console.WriteLine("no object " + name); return; }
		var collider = button.collider;
		// A tap is refused on an inactive object or a disabled collider. An object with no
		// collider still takes it.
		if (!button.activeInHierarchy || (collider && !collider.enabled))
		{
			Console.WriteLine(name + " takes no tap now");
			return;
		}
		var toggle = button.GetComponent<tk2dUIToggleButton>();
		// The toggle flips before the message goes out, so the handler reads the new state.
		if (toggle) toggle.IsOn = !toggle.IsOn;
		// Even when nothing takes the message, a frame still advances.
		if (!button.SendMessageUpwards(method)) Console.WriteLine("nothing above " + name + " takes " + method);
		Engine.Frame();
	}

	/// <summary>A finger from the screen's centre to x, held there, then lifted.</summary>
	static void Drag(float x)
	{
		// The finger starts at the horizontal centre, a quarter of the height up, and keeps that y
		// throughout.
		var start = new Vector2(Screen.width / 2f, Screen.height / 4f);
		Engine.Touch(1, true);
		EasyTouch.Drag(0, start, start);
		Engine.Frame();
		for (int i = 1; i <= 90; i++)
		{
			Engine.Touch(1, false);
			// The finger reaches x at i = 15 and stays there for the remaining 75 frames. For
			// example, with start.x = 400 and x = 700, i = 5 gives 400 + 300 * 5/15 = 500.
			EasyTouch.Drag(1, start, new Vector2(start.x + (x - start.x) * Math.Min(1, i / 15f), start.y));
			Engine.Frame();
		}
		Engine.Touch(0, false);
		EasyTouch.Drag(2, start, new Vector2(x, start.y));
		Engine.Frame();
	}

	public static string Figures()
	{
		// The format prints power with at most two decimals and distance with one.
		return string.Format(CultureInfo.InvariantCulture,
			"scene={0} power={1:0.##} score={2} coins={3} distance={4:0.0} allCoins={5} allScrew={6} battery={7} superBulletBigCount={8} " +
			"players={9} levels={10}/{11}/{12}/{13} lives={14} isStart={15} isGameOver={16} isPasue={17} " +
			"speedUpLevel={18} magnetLevel={19} superBulletLevel={20} scoreLevelMax={21}",
			Application.loadedLevelName, Manager.power, Manager.score, Manager.coins, Manager.distance, Manager.allCoins,
			Manager.allScrew, PlayerPrefs.GetInt("battery"), Manager.superBulletBigCount, PlayerManager.players,
			PlayerManager.player01Level, PlayerManager.player02Level, PlayerManager.player03Level, PlayerManager.player04Level,
			PlayerManager.lives, Manager.isStart, Manager.isGameOver, Manager.isPasue, SkillManager.speedUpLevel,
			SkillManager.magnetLevel, SkillManager.superBulletLevel, SkillManager.scoreLevelMax);
	}

	public static string Show(string name)
	{
		var go = Named(name);
		if (go == null) return "no object " + name;
		var text = new StringBuilder(string.Format("{0} active={1} position={2} scale={3}", name, go.activeInHierarchy, go.transform.position, go.transform.localScale));
		Parts(go, text);
		return text.ToString();
	}

	static void Parts(GameObject go, StringBuilder text)
	{
		// Inactive objects are marked so their sprites and texts can be told apart in the one-line
		// output.
		string name = go.name + (go.activeInHierarchy ? "" : " (inactive)");
		foreach (var sprite in go.GetComponents<tk2dBaseSprite>()) text.Append(" | " + name + " sprite=" + sprite.spriteName + " color=" + sprite.color);
		foreach (var mesh in go.GetComponents<tk2dTextMesh>()) text.Append(" | " + name + " text=\"" + mesh.text + "\" color=" + mesh.color);
		// The recursion walks all descendants depth-first, inactive ones included, appending one "
		// | " part per sprite or text mesh.
		for (int i = 0; i < go.transform.childCount; i++) Parts(go.transform.GetChild(i).gameObject, text);
	}
}
