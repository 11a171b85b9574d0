using UnityEngine;

/// <summary>
/// Stores power-up skill state as statics: per-run timers and flags, plus persistent maximums and
/// levels kept in PlayerPrefs. InitializeSkill loads or seeds the saved values, and the LevelUp
/// methods raise and save them. RestartSetup clears only the per-run fields.
/// </summary>
public class SkillManager : MonoBehaviour {

	//积分
	public static int scoreLevel;
	public static int scoreLevelMax;
	public static bool isScoreItem;
	//磁铁
	public static float magnetTime;
	public static float magnetTimeMax;
	public static bool isMagnetItem;

	public static int magnetLevel;
	//超级弹头
	public static float superBulletTime;
	public static float superBulletTimeMax;
	public static bool isSuperBullet;

	public static int superBulletLevel;
	//加速器
	public static float speedUp;
	public static float speedUpTime;
	public static float speedUpTimeMax;
	public static bool isSpeedUp;
	
	public static int speedUpLevel;

	public static void InitializeSkill()
	{
		// A zero read means the key is unset, so defaults are seeded: score level maximum 1, and
		// time maximums of 20 for the magnet, 10 for the super bullet and 2 for speed-up.
		if (PlayerPrefs.GetInt ("scoreLevelMax") == 0) {
			PlayerPrefs.SetInt ("scoreLevelMax", 1);
		}
		scoreLevelMax=PlayerPrefs.GetInt ("scoreLevelMax");

		if (PlayerPrefs.GetFloat ("magnetTimeMax") == 0) {
			PlayerPrefs.SetFloat ("magnetTimeMax", 20);
		}
		magnetTimeMax = PlayerPrefs.GetFloat ("magnetTimeMax");

		magnetLevel = PlayerPrefs.GetInt ("magnetLevel");

		if (PlayerPrefs.GetFloat ("superBulletTimeMax") == 0) {
			PlayerPrefs.SetFloat ("superBulletTimeMax", 10);
		}
		superBulletTimeMax = PlayerPrefs.GetFloat ("superBulletTimeMax");
		superBulletLevel = PlayerPrefs.GetInt ("superBulletLevel");

		if (PlayerPrefs.GetFloat ("speedUpTimeMax") == 0) {
			PlayerPrefs.SetFloat ("speedUpTimeMax",2);
		}
		speedUpTimeMax = PlayerPrefs.GetFloat("speedUpTimeMax");
		speedUpLevel = PlayerPrefs.GetInt ("speedUpLevel");
	}
	public static void AddScoreLevel(int adj)
	{
		scoreLevel += adj;
		// Pickups raise scoreLevel by adj but never past scoreLevelMax; with a maximum of 2, three
		// +1 pickups end at 2.
		if (scoreLevel >= scoreLevelMax) {
			scoreLevel=scoreLevelMax;
		}
		isScoreItem = true;
		Debug.Log ("ScoreLevel:" + scoreLevel);
	}
	public static void ScoreLevelUp()
	{
		scoreLevelMax += 1;
		PlayerPrefs.SetInt ("scoreLevelMax",scoreLevelMax);
	}
	public static void MagnetLevelUp()
	{
		// Each magnet level adds 5 to the maximum time, so two level-ups from the default 20 give
		// 30.
		magnetLevel+=1;
		PlayerPrefs.SetInt ("magnetLevel",magnetLevel);
		magnetTimeMax += 5;
		PlayerPrefs.SetFloat ("magnetTimeMax",magnetTimeMax);
	}
	public static void SuperBulletLevelUp()
	{
		superBulletLevel+=1;
		PlayerPrefs.SetInt ("superBulletLevel",superBulletLevel);
		superBulletTimeMax += 5;
		PlayerPrefs.SetFloat ("superBulletTimeMax",superBulletTimeMax);
	}
	public static void SpeedUpLevelUp()
	{
		speedUpLevel += 1;
		PlayerPrefs.SetInt ("speedUpLevel",speedUpLevel);
		// Speed-up time grows by 1 per level, starting from the default 2.
		speedUpTimeMax += 1;
		PlayerPrefs.SetFloat ("speedUpTimeMax",speedUpTimeMax);
	}
	public static void RestartSetup()
	{
		magnetTime = 0;
		isMagnetItem = false;
		superBulletTime = 0;
		isSuperBullet = false;
		speedUpTime = 0;
		// GameCount multiplies the distance rate by speedUp+1, so clearing speedUp returns the
		// rate to 15 per second.
		speedUp = 0;
		isSpeedUp = false;
		scoreLevel = 0;
	}
}
