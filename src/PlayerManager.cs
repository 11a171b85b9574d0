/*
 * Keeps player-selection state as statics: the unlocked count, four levels, three unlock flags and
 * lives. playerManagerInit loads them from PlayerPrefs, and the level-up and unlock methods write
 * them back.
 */
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	public static bool isLeft;
	public static bool isRight;

	public static bool isSuperBulletBig;

	public static Vector2 limitPos;

	public static int players;

	public static int player01Level;
	public static int player02Level;
	public static int player03Level;
	public static int player04Level;
	public static bool isLevelUp;

	public static int player02;
	public static int player03;
	public static int player04;

	public static int lives;
	public static void playerManagerInit()
	{
		players = PlayerPrefs.GetInt ("players");

		// A missing or zero level is stored as 1, so each level starts at 1 before being read
		// back.
		if (PlayerPrefs.GetInt ("player01Level") == 0) {
						PlayerPrefs.SetInt ("player01Level", 1);
		} 
		if (PlayerPrefs.GetInt ("player02Level") == 0) {
			PlayerPrefs.SetInt ("player02Level", 1);
		}
		if (PlayerPrefs.GetInt ("player03Level") == 0) {
			PlayerPrefs.SetInt ("player03Level", 1);
		}
		if (PlayerPrefs.GetInt ("player04Level") == 0) {
			PlayerPrefs.SetInt ("player04Level", 1);
		}

		player01Level = PlayerPrefs.GetInt ("player01Level");
		player02Level = PlayerPrefs.GetInt ("player02Level");
		player03Level = PlayerPrefs.GetInt ("player03Level");
		player04Level = PlayerPrefs.GetInt ("player04Level");

		player02 = PlayerPrefs.GetInt ("player02");
		player03 = PlayerPrefs.GetInt ("player03");
		player04 = PlayerPrefs.GetInt ("player04");

		// Lives are set to 1 on every init, not loaded from prefs.
		SetLives(1);
	}
	public static void SetPlayers(int adj)
	{
		players += adj;
		PlayerPrefs.SetInt ("players", players);
	}
	/// <summary>
	/// Only numbers 1 to 4 raise a level, but isLevelUp is set for any number.
	/// </summary>
	public static void PlayerLevelUp(int playerNB)
	{
		if (playerNB == 1) {
			player01Level += 1;
			PlayerPrefs.SetInt("player01Level",player01Level);
		}
		if (playerNB == 2) {
			player02Level += 1;
			PlayerPrefs.SetInt("player02Level",player02Level);
		}
		if (playerNB == 3) {
			player03Level += 1;
			PlayerPrefs.SetInt("player03Level",player03Level);
		}
		if (playerNB == 4) {
			player04Level += 1;
			PlayerPrefs.SetInt("player04Level",player04Level);
		}
		isLevelUp = true;
	}
	/// <summary>
	/// Sets the next character's unlock flag from the current players count, so 1 unlocks player02
	/// and 3 unlocks player04. It leaves players itself unchanged; SetPlayers does that.
	/// </summary>
	public static void PlayerUnlock()
	{
		if (players == 1) {
			player02=1;
			PlayerPrefs.SetInt("player02",player02);
		}
		if (players == 2) {
			player03=1;
			PlayerPrefs.SetInt("player03",player03);
		}
		if (players == 3) {
			player04=1;
			PlayerPrefs.SetInt("player04",player04);
		}
	}

	public static void SetLives(int adj)
	{
		lives = adj;
	}
	public static void SubLives(int sdj)
	{
		lives -= sdj;
		
	}
}
