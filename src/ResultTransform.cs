/*
 * Plays the results screen as a one-way sequence of states advanced from Update. After game over
 * it slides the panel in, starts the score count-up and waits for ResultCount to finish. It then
 * shows the screw multiplier, starts and waits for the distance count-up, and checks for a new
 * best. Finally it reveals coins, totals and buttons. Each step starts the next count by writing a
 * target into ResultManager.
 */
using UnityEngine;

public class ResultTransform : MonoBehaviour 
{
	private float time;
	private int state;
	public iTween.EaseType easeType;
	public GameObject addScrew;
	public GameObject fangXiang;
	public GameObject addCoins;
	public GameObject cup;
	public GameObject allMoney;
	public GameObject resultButtons;
	public Transform distanceTransform;
	public GameObject group01;
	private GameObject uiManager;
	private UIManager s_uiManager;
	
	private void Awake()
	{
		group01.SetActive(false);
		uiManager = GameObject.Find("UIManager");
		s_uiManager = uiManager.GetComponent<UIManager>();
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
			
			MoveToTarger();
			
			break;
			
		case 1:
			
			ScoreResult();
			
			break;
			
		case 2:
			
			WaitScore();
			
			break;
			
		case 3:
			
			AddScrew();
			
			break;
			
		case 4:
			
			waitDistance();
			
			break;
			
		case 5:

			this.AddCoins();
			
			break;
			
		case 6:
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void MoveToTarger()
	{
		if (Manager.isGameOver)
		{
			s_uiManager.SetCamera(2);
			group01.SetActive(true);
			time += Time.deltaTime;
			
			// The camera switch and group01 run each frame until 0.2 s pass. Then, once, the panel
			// slides to y 0, power is saved and an interstitial ad is requested.
			if (time > 0.2f)
			{
				time = 0;
				iTween.MoveTo(gameObject, iTween.Hash("y", 0,
				                                      "time", 0.5f,
				                                      "easetype", easeType));
				Manager.SavePower();
				Adunion4Unity.Instance.showInterstitialAd("gamegift");
				state = 1;
			}
		}
	}
	
	private void ScoreResult()
	{
		time += Time.deltaTime;
		
		if (time > 0.5f)
		{
			ResultManager.score = Manager.score;
			audio.Play();
			time = 0;
			state = 2;
		}
	}
	
	private void WaitScore()
	{
		// Exact equality works here because ResultCount clamps its count to the target.
		if (ResultManager.scoreTest == Manager.score)
		{
			audio.Stop();
			state = 3;
		}
	}
	
	private void AddScrew()
	{
		// With a multiplier of 2 or more, the addScrew label is shown and the distance step waits
		// 0.6 s so its 0.3 s award finishes first. Otherwise the distance count starts at once.
		if (ScrewManager.targerScrew >= 2)
		{
			addScrew.SetActive(true);
			time += Time.deltaTime;
			
			if (time > 0.6f)
			{
				float posY = distanceTransform.position.y;
				iTween.MoveTo(fangXiang, iTween.Hash("y", posY,
				                                     "time", 0.1f,
				                                     "easetype", iTween.EaseType.easeInSine));
				ResultManager.distance = Manager.distance;
				audio.Play();
				time = 0;
				state = 4;
			}
		}
		else
		{
			float posY = distanceTransform.position.y;
			iTween.MoveTo(fangXiang, iTween.Hash("y", posY,
			                                     "time", 0.1f,
			                                     "easetype", iTween.EaseType.easeInSine));
			ResultManager.distance = Manager.distance;
			audio.Play();
			state = 4;
		}
	}
	
	private void waitDistance()
	{
		if (ResultManager.distanceTest == Manager.distance)
		{
			// The comparison is strictly greater, so equalling the best distance shows no cup.
			if (ResultManager.distanceTest > Manager.bestDistance)
			{
				Manager.SetBestDistance();
				cup.SetActive(true);
			}

			audio.Stop();
			state = 5;
		}
	}
	
	private void AddCoins()
	{
		addCoins.SetActive(true);
		time += Time.deltaTime;
		
		if (time > 0.2f)
		{
			time = 0;
			allMoney.SetActive(true);
			resultButtons.SetActive(true);
			state = 6;
		}
	}

	#endregion
}
