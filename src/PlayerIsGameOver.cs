/*
 * Disables the player's collider while the game is over. The first time lives reach zero or below,
 * it plays the death effect once: playerDead scales to 1 on x and y over 0.5 s and its sound
 * plays.
 */
using UnityEngine;

public class PlayerIsGameOver : MonoBehaviour 
{
	public GameObject playerDead;
	public int state;
	
	private void Start()
	{
	}
	
	private void Update()
	{
		if (Manager.isGameOver)
		{
			collider.enabled = false;
		}
		else
		{
			collider.enabled = true;
		}
		
		State();
	}
	
	#region 状态函数
	
	private void State()  //状态机
	{
		switch(state)
		{
		case 0:
			
			None();
			
			break;
			
		case 1:
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void None()
	{
		if (PlayerManager.lives <= 0)
		{
			// Moving to state 1 first stops None from running again, so the effect never repeats.
			state = 1;
			isDead();
		}
	}
	
	public void isDead()
	{
		iTween.ScaleTo(playerDead, iTween.Hash("x", 1,
		                                       "y", 1,
		                                       "time", 0.5f,
		                                       "easetype", iTween.EaseType.easeOutBack));
		playerDead.audio.Play();
	}
	
	#endregion
}
