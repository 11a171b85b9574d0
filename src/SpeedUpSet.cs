/*
 * Drives the game start and the speed-up boost on the MoveController object. Start tweens the
 * object up to targerPosY01; on arrival the game either opens the boost selection or starts
 * directly, and the state machine then keeps SkillManager.speedUp decaying. SpeedStart, called
 * from PlayerSkill, dives the object to y −3 and ramps speedUp to 4 for speedUpTimeMax seconds. It
 * then tweens back and lets speedUp decay.
 */
using UnityEngine;

public class SpeedUpSet : MonoBehaviour 
{
	public int state;
	public float targerPosY01;
	public float targerTime01;
	public iTween.EaseType easetype;
	private Transform myTransform;
	private GameObject selectBoost;
	private SelectBoost s_selectBoost;

	private void Awake()
	{
		myTransform = transform;
		selectBoost = GameObject.Find("SelectBoost");
		s_selectBoost = selectBoost.GetComponent<SelectBoost>();
	}
	
	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", targerPosY01,
		                                      "time", targerTime01,
		                                      "easetype", easetype));
	}

	void Update()
	{
		State();
	}	

	#region 状态函数
	
	private void State()  //状态机
	{
		switch(state)
		{
		case 0:
			
			GameIsStart();
			
			break;
			
		case 1:
			
			SpeedUpDown();
			
			break;
			
		case 2:
			
			WaitForSpeedUp();
			
			break;
			
		case 3:
			
			SpeedUp();
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void GameIsStart()
	{
		if (myTransform.position.y >= targerPosY01)
		{
			// 300 coins is the threshold for offering boosts; with fewer coins the run begins at
			// once.
			if (Manager.allCoins >= 300)
			{
				s_selectBoost.Active();
			}
			else
			{
				Manager.GameIsStart();
			}

			state = 1;
		}
	}
	
	private void SpeedUpDown()
	{
		SkillManager.speedUp -= 2 * Time.deltaTime;
		
		if (SkillManager.speedUp <= 0)
		{
			// Decaying from 4 takes 2 s. State 4 has no case, so nothing runs until SpeedStart
			// sets state 2.
			state = 4;
			SkillManager.speedUp = 0;
		}
	}
	
	private void WaitForSpeedUp()
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", -3,
		                                      "time", 0.25f,
		                                      "easetype", iTween.EaseType.easeOutSine));
		
		SkillManager.speedUpTime = SkillManager.speedUpTimeMax;
		SkillManager.isSpeedUp = true;
		audio.Play();
		state = 3;
	}
	
	private void SpeedUp()
	{
		// At 10 per second, speedUp reaches the cap of 4 in 0.4 s from 0.
		SkillManager.speedUp += 10 * Time.deltaTime;
		if (SkillManager.speedUp >= 4)
		{
			SkillManager.speedUp = 4;
		}
		
		// Speed Up Time
		SkillManager.speedUpTime -= Time.deltaTime;
		if (SkillManager.speedUpTime <= 0)
		{		
			iTween.MoveTo(gameObject, iTween.Hash("y", targerPosY01,
			                                      "time", 1,
			                                      "easetype", iTween.EaseType.easeInSine));
			SkillManager.speedUpTime = 0;
			audio.Stop();
			state = 1;
		}
	}
	
	public void SpeedStart()
	{
		state = 2;
	}
	
	#endregion
}
