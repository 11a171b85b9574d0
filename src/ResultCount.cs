/*
 * Counts a result label up from zero each frame toward the score, screw or distance total, as
 * _type picks. It writes the shown value back to ResultManager for ResultTransform to compare.
 */
using UnityEngine;

public class ResultCount : MonoBehaviour 
{

	public enum type{score, screw, distance};
	public type _type;
	private tk2dTextMesh text;
	private float count;
	private float targerScore;

	private void Awake()
	{
		text = GetComponent<tk2dTextMesh>();
	}
	
	// Use this for initialization
	void Start () 
	{
		targerScore = 200;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Type();
	}
	
	#region 功能函数

	private void Type()
	{
		switch (_type)
		{
			
		case type.score:
			
			Score();
			
			break;
			
		case type.screw:
			
			Screw();
			
			break;
			
		case type.distance:
			
			Distance();
			
			break;
		}
	}
	
	private void Score()
	{
		float targer = ResultManager.score;
		// Adding the full score per second makes the count finish in about one second. Until
		// ResultTransform sets ResultManager.score the target is 0, so the count is held at 0.
		count += Manager.score * Time.deltaTime;
		
		if (count >= targer)
		{
			count = targer;
		}
		
		// Each 200 points passed gives one screw, with at most one threshold per frame. A score of
		// 1000 therefore yields 5 screws over at least 5 frames.
		if (count >= targerScore)
		{
			ResultManager.screwTest ++;
			targerScore += 200;
			Manager.SaveScrew(1);
		}
		
		text.text = count.ToString("0");
		ResultManager.scoreTest = count;
	}
	
	private void Screw()
	{
		float screw = ResultManager.screwTest;
		count += screw * Time.deltaTime;
		
		if (count >= screw)
		{
			count = screw;
		}
		
		text.text = count.ToString("0");
	}
	
	private void Distance()
	{
		float targer = ResultManager.distance;
		count += Manager.distance * Time.deltaTime;
		
		if (count >= targer)
		{
			count = targer;
		}
		
		text.text = count.ToString("0") + "m";
		ResultManager.distanceTest = count;
	}

	#endregion
}
