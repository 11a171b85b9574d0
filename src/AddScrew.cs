/*
 * Shows and awards the end-of-run bonus, which is either coins earned from distance or the screw
 * multiplier. Awake fixes the amount and its label, and Start slides the label to the target's x
 * over 0.3 s. The state machine then waits for that slide before applying the award once.
 */
using UnityEngine;

public class AddScrew : MonoBehaviour 
{
	private tk2dTextMesh text;
	public iTween.EaseType easeType;
	public Transform targer;
	private Transform myTransform;
	private float time;
	private int state;
	public bool isCoins;
	private int count;

	private void  Awake()
	{
		myTransform = transform;
		text = GetComponentInChildren<tk2dTextMesh>();
		
		if (isCoins)
		{
			// The cast binds before the division, so a distance of 1234.7 gives 1234 / 100 = 12
			// coins, shown as "+12".
			count =(int)Manager.distance / 100;
			text.text = "+" + count.ToString("0");
		}
		else
		{
			count = ScrewManager.targerScrew;
			text.text = "x" + count.ToString("0");
		}
	}

	// Use this for initialization
	void Start () 
	{
		Vector3 posX = new Vector3(targer.position.x,
		                           myTransform.position.y,
		                           myTransform.position.z);
		
		iTween.MoveTo(gameObject, iTween.Hash("position", posX,
		                                      "time", 0.3f,
		                                      "easetype", easeType));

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
			
			time += Time.deltaTime;
			
			// The 0.3 s wait matches the slide in Start, so the award lands as the label arrives.
			// State 1 then idles, so the award is never applied twice.
			if (time > 0.3f)
			{
				if (!isCoins)
				{
					ResultManager.screwTest *= ScrewManager.targerScrew;
					Manager.SaveScrew((int)ResultManager.screwTest);
					
					audio.Play();
					state = 1;
				}
				else
				{
					Manager.AddCoins(count);
					Manager.SaveCoins(Manager.coins);
					audio.Play();
					state = 1;
				}
			}
			
			break;
			
		case 1:
			
			break;
		}
	}

	#endregion

}
