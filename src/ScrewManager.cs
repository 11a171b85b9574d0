/*
 * Static store for the chosen screw multiplier and the three tier prices. RestartSetUp clears only
 * the multiplier.
 */
using UnityEngine;

public class ScrewManager : MonoBehaviour 
{
	public static int targerScrew;
	public static int screw2Coin;
	public static int screw3Coin;
	public static int screw4Coin;

	public static void SetTargerScrew(int targer)
	{
		targerScrew = targer;
	}
	
	public static void RestartSetUp()
	{
		targerScrew = 0;
	}
}
