using UnityEngine;


/// <summary>
/// Holds game state as static fields shared by every scene component: run flags, per-run score,
/// coins and distance, and persistent totals mirrored in PlayerPrefs. InitializePower loads the
/// saved values, and RestartSetUp clears the per-run values. The Save and Edit methods change a
/// total and write it straight back.
/// </summary>
public class Manager : MonoBehaviour {
	public static int isShowed;
	public static bool isStart;
	public static bool isGameOver;
	public static bool isPasue;

	public static float score;
	public static float addScore;

	public static int coins;
	public static int addCoins;

	public static float distance;
	public static int distanceLevel;
	public static int DiRenTimes;
	public static float bestDistance;

	public static int battery;

	public static float power;

	public static int allCoins;
	public static int allScrew;

	public static int superBulletBigCount;

	public static bool isClick;

	public static bool isGoldMode;
	public static int randomGoldMode;

	public static int changJingSwitch;
	public static bool iapTest=false;

	public static void InitializePower()
	{
		// PlayerPrefs returns 0 for a missing key, so a stored 0 is taken as unset and power is
		// seeded with 100.
		if (PlayerPrefs.GetFloat ("power") == 0) {
			PlayerPrefs.SetFloat ("power", 100);
		}
		// The FirstTime flags grant the starting counts of 3 and 1 only once, so spending down to
		// 0 later does not refill them.
		if (PlayerPrefs.GetInt ("superBulletBigCount") == 0 && PlayerPrefs.GetInt ("BigFirstTime") == 0) {
			PlayerPrefs.SetInt ("superBulletBigCount", 3);
			PlayerPrefs.SetInt ("BigFirstTime", 1);
		}
		if (PlayerPrefs.GetInt ("battery") == 0 && PlayerPrefs.GetInt ("batteryFirstTime") == 0) {
			PlayerPrefs.SetInt ("battery", 1);
			PlayerPrefs.SetInt ("batteryFirstTime", 1);
		}
		power = PlayerPrefs.GetFloat ("power");
		bestDistance = PlayerPrefs.GetFloat ("bestDistance");
		allCoins = PlayerPrefs.GetInt ("allCoins");
		allScrew = PlayerPrefs.GetInt ("allScrew");
		superBulletBigCount=PlayerPrefs.GetInt("superBulletBigCount");
		battery=PlayerPrefs.GetInt("battery");

		isClick = false;

		// Integer Random.Range excludes its upper bound, giving 0 to 99. Only 96 to 99 enable gold
		// mode, about 4 percent.
		randomGoldMode=Random.Range(0,100);
		if (randomGoldMode > 95) {
			isGoldMode = true;
		} else {
			isGoldMode = false;
		}
	}


	public static void GameIsStart()
	{
		isStart = true;
		Debug.Log ("Gmae is start now!");
	}
	public static void GameIsOver()
	{
		isGameOver = true;
		Debug.Log ("Game is Over");

	}
	public static void GameIsPasue()
	{
		isPasue = true;
		Debug.Log ("Game is pasue");
	}
	public static void RestartSetUp()
	{
		isStart = false;
		isPasue = false;
		isGameOver = false;
		score = 0;
		distanceLevel=0;
		coins = 0;
		distance = 0;
	}
	public static void AddScore(float adj)
	{
		score += adj;
		// addScore keeps the last increment, which GameCount uses as its count-up speed.
		addScore = adj;
		Debug.Log ("Score:" + score);
	}
	public static void AddCoins(int adj)
	{
		coins += adj;
		addCoins = adj;
		Debug.Log ("Coins:" + coins);
	}
	public static void AddDistanceLevel()
	{
		distanceLevel++;
		// The level stops at 6, but DiRenTimes is still set to 5 on every call.
		DiRenTimes=5;
		if (distanceLevel >= 6) {
			distanceLevel=6;
		}
		Debug.Log ("DistanceLevel:" + distanceLevel);
	}
	public static void SetBestDistance()
	{
		PlayerPrefs.SetFloat ("bestDistance", distance);
		MyGameCenter.AddScore1 ((int)distance);
		bestDistance = distance;
	}
	public static void AddBattery()
	{
		battery++;
		Debug.Log ("Battery:" + battery);
	}
	public static void SavePower()
	{
		PlayerPrefs.SetFloat ("power", Manager.power);

	}
	/// <summary>
	/// adj is added and sdj subtracted before saving, so SaveCoins(0, cost) spends coins.
	/// </summary>
	public static void SaveCoins(int adj,int sdj=0)
	{
		allCoins += adj;
		allCoins -= sdj;
		PlayerPrefs.SetInt ("allCoins", allCoins);
	}
	public static void SaveScrew(int adj,int sdj=0)
	{
		allScrew += adj;
		allScrew -= sdj;
		PlayerPrefs.SetInt ("allScrew", allScrew);
	}
	public static void EditSuperBulletBigCount(int adj,int sdj)
	{
		superBulletBigCount += adj;
		superBulletBigCount -= sdj;
		PlayerPrefs.SetInt ("superBulletBigCount",superBulletBigCount);
	}
	public static void RandomChangJing()
	{
		changJingSwitch=Random.Range(0,100);
	}
}
