/*
 * Raises the score level on a ScoreLevel pickup and animates the badge. ScoreLevelUp plays a
 * sound, bumps and caps the level, picks the matching sprite, reports the level to SkillManager
 * and scales the badge to 2×. The state machine shrinks the badge back to 1 after 1.5 s.
 */
using UnityEngine;

public class ScoreLevel : MonoBehaviour 
{
	private int state;
	public int scoreLevel;
	private tk2dSprite sprite;
	public GameObject ScoreSprite;
	private Transform myTransform;
	private float time;
	
	private void Awake()
	{
		sprite = GetComponentInChildren<tk2dSprite>();
		ScoreSprite.SetActive(false);
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		State();
	}

	#region 状态函数

	private void State()  //状态机
	{
		switch(state)
		{
		case 0:
			
			break;
			
		case 1:
			
			ScoreLevelIsUp();
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void ScoreLevelIsUp()
	{
		time += Time.deltaTime;
		
		// A second pickup does not reset time, so pickups at 0 s and 1 s still shrink the badge at
		// 1.5 s, only 0.5 s after the second.
		if (time > 1.5f)
		{
			iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one,
			                                       "time", 0.3f,
			                                       "easetype", iTween.EaseType.easeInBack));
			
			time = 0;
			state = 0;
		}
	}
	
	public void ScoreLevelUp()  // to ScoreLevelIsUp
	{
		audio.Play();
		
		ScoreSprite.SetActive(true);
		scoreLevel ++;
		
		int scoremax = SkillManager.scoreLevelMax;
		
		if (scoreLevel >= scoremax)
		{
			scoreLevel = scoremax;
		}
		
		Vector3 targerScale = new Vector3(2, 2, 1);
		
		iTween.ScaleTo(gameObject, iTween.Hash("scale", targerScale,
		                                       "time", 0.25f,
		                                       "easetype", iTween.EaseType.easeOutCirc));
		state = 1;
		
		// 改变Sprite
		
		if (scoreLevel == 1)
		{
			sprite.SetSprite("ScoreLevel01");
		}
		
		if (scoreLevel == 2)
		{
			sprite.SetSprite("ScoreLevel02");
		}
		
		// Levels above 3, which happen when scoreLevelMax is larger, keep the third sprite.
		if (scoreLevel >= 3)
		{
			sprite.SetSprite("ScoreLevel03");
		}
		
		SkillManager.AddScoreLevel(scoreLevel);
	}

	#endregion
}
