/*
 * Runs the magnet power-up timer. MagnetStart, called from PlayerSkill on a Magnet trigger, shows
 * the magnet object and moves to state 1. There the shared SkillManager.magnetTime counts down
 * until the magnet hides and the state returns to idle.
 */
using UnityEngine;

public class Magnet : MonoBehaviour 
{
	public GameObject magnet;
	private int state;
	
	private void Awake()
	{
		magnet.SetActive(false);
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
			
			MagnetSetUp();
			
			break;
			
		case 2:
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void MagnetSetUp()
	{
		// Magnet Time
		SkillManager.magnetTime -= Time.deltaTime;
		if (SkillManager.magnetTime <= 0)
		{	
			SkillManager.magnetTime = 0;
			magnet.SetActive(false);
			state = 0;
		}

	}
	
	/// <summary>
	/// Resets the timer to the full maximum, so a second pickup while the magnet is active restarts
	/// the duration rather than adding to it.
	/// </summary>
	public void MagnetStart()
	{
		SkillManager.magnetTime = SkillManager.magnetTimeMax;
		state = 1;
		magnet.SetActive(true);
		audio.Play();
		SkillManager.isMagnetItem = true;
	}

	#endregion
}
