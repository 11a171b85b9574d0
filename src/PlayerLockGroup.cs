/*
 * Slides a lock panel in or out for the selected player and handles buying that player. In state
 * 0, when the player's PlayerPrefs unlock key ("player02" to "player04") is 0, it tweens the group
 * to targer's height, scales the lock in, plays a sound and moves to state 1. In state 1 it waits
 * for player 0 or an unlocked player, then tweens back to the start height and scales the lock
 * out. Update also shows the price (20000 for index 3, otherwise 5000) and sets the background
 * sprite by Manager.allCoins. PlayerUnlock sets up the shared AreYouSure dialog.
 */
using UnityEngine;

public class PlayerLockGroup : MonoBehaviour {

		/// <summary>
		/// Captured in Start, after Awake, so Lock can return the group to where it began.
		/// </summary>
		private float startPosY;
		private Transform myTransform;
		/// <summary>
		/// 0 means the lock is hidden and 1 means it is shown; public, so the starting mode can be
		/// set in the inspector.
		/// </summary>
		public int state;

		public GameObject upgradeLock;
		public GameObject playerButton;
		public GameObject upgradeButton;
		public GameObject countText;
		private tk2dTextMesh s_countText;
		public Transform targer;

		private GameObject areYouSure;
		private GroupScaleTo scaleTo;
		private AreYouSure s_areYouSure;
		private GameObject uiManager;
		private UIManager s_uiManager;
		public tk2dSlicedSprite buttonGround;

		void Awake ()
		{
			myTransform = transform;
			s_countText = countText.GetComponent<tk2dTextMesh>();

			areYouSure = GameObject.Find("AreYouSure");
			scaleTo = areYouSure.GetComponent<GroupScaleTo>();
			s_areYouSure = areYouSure.GetComponent<AreYouSure> ();

			uiManager = GameObject.Find("UIManager");
			s_uiManager = uiManager.GetComponent<UIManager>();
		}

		void Start ()
		{
			startPosY = myTransform.position.y;
		}
	
		// Update is called once per frame
		void Update ()
		{
			// State runs first each frame, before the price text and sprite are set.
			State();

			//Count
			if(PlayerManager.players == 3)
			{
				if(PlayerPrefs.GetInt("font") == 0)
				{
					s_countText.text = "20000";
				}
				else
				{
					s_countText.text = "20000";
				}
			}
			else
			{
				if(PlayerPrefs.GetInt("font") ==0)
				{
					s_countText.text = "5000";
				}
				else
				{
					s_countText.text = "5000";
				}
			}

			//Button state
			if(PlayerManager.players == 3)
			{
				if(Manager.allCoins >= 20000)
				{
					buttonGround.SetSprite("Button01");
				}
				else
				{
					buttonGround.SetSprite("Button02");
				}
			}
			if(PlayerManager.players == 2)
			{
				if(Manager.allCoins >=5000)
				{
					buttonGround.SetSprite("Button01");
				}
				else
				{
					buttonGround.SetSprite("Button02");
				}
			}
			if(PlayerManager.players == 1)
			{
				if(Manager.allCoins >= 5000)
				{
					buttonGround.SetSprite("Button01");
				}
				else
				{
					buttonGround.SetSprite("Button02");
				}
			}
		}

		//State
		void State()
		{
			switch(state)
			{
			case 0:
			   Unlock();
			   break;
			case 1:
			   Lock();
			   break;
			}
		}

		void Unlock()
		{
			// Player 0 has no check here, so selecting it never brings the lock in.
			if(PlayerManager.players == 1 && PlayerPrefs.GetInt("player02") == 0)
			{
				float posY = targer.position.y;
				iTween.MoveTo(gameObject,iTween.Hash("y",posY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.one,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				audio.Play();
				// Moving to state 1 keeps these tweens from being restarted every frame.
				state = 1;
			}

			if(PlayerManager.players == 2 && PlayerPrefs.GetInt("player03") == 0)
			{
				float posY = targer.position.y;
				iTween.MoveTo(gameObject,iTween.Hash("y",posY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.one,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				audio.Play();
				state = 1;
			}
		
			if(PlayerManager.players == 3 && PlayerPrefs.GetInt("player04") == 0)
			{
				float posY = targer.position.y;
				iTween.MoveTo(gameObject,iTween.Hash("y",posY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.one,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				audio.Play();
				state = 1;
			}

			// Runs on every state-0 frame, including the one that just switched to 1; Lock turns
			// the colliders off from the next frame.
			playerButton.collider.enabled = true;
			upgradeButton.collider.enabled = true;
		}

		void Lock()
		{
			if(PlayerManager.players == 0)
			{
				// Player 0 always returns the panel, since it needs no unlock.
				iTween.MoveTo(gameObject,iTween.Hash("y",startPosY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.zero,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				state = 0;
			}

			if(PlayerManager.players == 1 && PlayerPrefs.GetInt("player02") == 1)
			{
				iTween.MoveTo(gameObject,iTween.Hash("y",startPosY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.zero,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				state = 0;
			}
			
			if(PlayerManager.players == 2 && PlayerPrefs.GetInt("player03") == 1)
			{
				iTween.MoveTo(gameObject,iTween.Hash("y",startPosY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.zero,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				state = 0;
			}

			if(PlayerManager.players == 3 && PlayerPrefs.GetInt("player04") == 1)
			{
				iTween.MoveTo(gameObject,iTween.Hash("y",startPosY,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				iTween.ScaleTo(upgradeLock,iTween.Hash("scale",Vector3.zero,"time",0.2f,"easetype", iTween.EaseType.easeInSine));
				state = 0;
			}

			playerButton.collider.enabled = false;
			upgradeButton.collider.enabled = false;
		}

		//Button
		void PlayerUnlock()
		{
			// For player 0 no branch runs, and the dialog opens with whatever kind it already had.
			if(PlayerManager.players == 1)
			{
				if(Manager.allCoins >= 5000)
				{
					s_areYouSure._type = AreYouSure.type.player02;
					s_areYouSure.SetTargerCount(5000);
				}
				else
				{
					s_areYouSure._type = AreYouSure.type.notEnough;
				}
			}

			if(PlayerManager.players == 2)
			{
				if(Manager.allCoins >= 5000)
				{
					s_areYouSure._type = AreYouSure.type.player03;
					s_areYouSure.SetTargerCount(5000);
				}
				else
				{
					s_areYouSure._type = AreYouSure.type.notEnough;
				}
			}

			if(PlayerManager.players == 3)
			{
				// Uses the same 20000 that Update shows for this player.
				if(Manager.allCoins >= 20000)
				{
					s_areYouSure._type = AreYouSure.type.player04;
					s_areYouSure.SetTargerCount(20000);
				}
				else
				{
					s_areYouSure._type = AreYouSure.type.notEnough;
				}
			}

			scaleTo.SetActiveTrue();
			s_uiManager.SetCamera (3);
		}
}
