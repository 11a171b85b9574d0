/*
 * Static results-screen values: score and distance are count-up targets, the *Test fields hold the
 * running counts, and screwTest holds the screws. RestartSetUp zeroes all of them.
 */
using UnityEngine;

public class ResultManager : MonoBehaviour 
{
	#region Settings
	public static float score;
	public static float distance;
	public static float scoreTest;
	public static float distanceTest;
	public static float screwTest;
	
	public static void RestartSetUp()
	{
		score = 0;
		distance = 0;
		scoreTest = 0;
		distanceTest = 0;
		screwTest = 0;
	}
	#endregion
}
