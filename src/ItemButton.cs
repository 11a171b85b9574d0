/*
 * Prices and gates one shop upgrade button. Each frame, Update works out the price for the kind
 * picked in _type from needCount and the current SkillManager level. It writes the price to the
 * count text and hides the button once the skill reaches its cap. It then swaps the background
 * sprite by whether Manager.allCoins or Manager.allScrew, chosen by isCoin, covers the price.
 * Click reuses that price: it sets the shared AreYouSure dialog's kind (or notEnough), opens the
 * dialog through GroupScaleTo, switches UIManager to camera 3 and passes the price on.
 */
using UnityEngine;

public class ItemButton : MonoBehaviour {

		public type _type;
		public enum type
		{
				ChongJiBo, 
				speedUP, 
				magnet, 
				superBullet, 
				scoreLevel 
		}


		private GameObject uiManager;
		private UIManager s_uiManager;
		private GameObject areYouSure;
		private GroupScaleTo scaleTo;
		private AreYouSure s_areYouSure;
	
		public int needCount;
		/// <summary>
		/// Price set by Type each frame; ButtonSpriteSwitch and Click both read it, so it must be
		/// fresh before they run.
		/// </summary>
		private int targerCount;
		public GameObject countText;
		private tk2dTextMesh s_countText;
		public bool isCoin;
		public GameObject buttonGround;
		private tk2dSlicedSprite s_buttonGround;

		public GameObject button;

		void Awake ()
		{
			uiManager = GameObject.Find("UIManager");
			s_uiManager = uiManager.GetComponent<UIManager>();
			areYouSure = GameObject.Find("AreYouSure");
			scaleTo = areYouSure.GetComponent<GroupScaleTo>();
			s_areYouSure = areYouSure.GetComponent<AreYouSure> ();
			s_countText = countText.GetComponent<tk2dTextMesh>();
			s_buttonGround = buttonGround.GetComponent<tk2dSlicedSprite>();
		}

		void Start ()
		{
	
		}
	
		void Update ()
		{
			// Order matters: Type sets targerCount before ButtonSpriteSwitch compares it with the
			// balance.
			Type ();
			ButtonSpriteSwitch();
		}

		void Type ()
		{
			switch (_type) {
			case type.ChongJiBo:
				ChongJiBo ();
				break;
			case type.speedUP:
				SpeedUp ();
				break;
			case type.magnet:
				Magnet ();
				break;
			case type.superBullet:
				SuperBullet ();
				break;
			case type.scoreLevel:
				ScoreLevel ();
				break;
			}
		}

		void ChongJiBo ()
		{
			targerCount = needCount;
			s_countText.text = targerCount.ToString ();
		}

		void SpeedUp ()
		{
			// Price grows with the next level: with needCount 100 and speedUpLevel 2, the price is
			// 100 * 3 = 300.
			int speedUpLevel = SkillManager.speedUpLevel + 1;
			targerCount = needCount * speedUpLevel;
			s_countText.text = targerCount.ToString ();
	
			// At level 5 or more the button is switched off; nothing here switches it back on.
			if (SkillManager.speedUpLevel >= 5) {
				button.SetActive(false);
			}
		}

		void Magnet ()
		{
			int magnetLevel = SkillManager.magnetLevel + 1;
			targerCount = needCount * magnetLevel;
			s_countText.text = targerCount.ToString ();
	
			if (SkillManager.magnetLevel >= 5) {
				button.SetActive(false);
			}
		}

		void SuperBullet ()
		{
			int superBulletLevel = SkillManager.superBulletLevel + 1;
			targerCount = needCount * superBulletLevel;
			s_countText.text = targerCount.ToString ();
	
			if (SkillManager.superBulletLevel >= 5) {
				button.SetActive(false);
			}
		}

		void ScoreLevel ()
		{
			// Uses scoreLevelMax as it stands, with no +1: needCount 100 and scoreLevelMax 2 give
			// 200, and the button goes away once scoreLevelMax reaches 3.
			targerCount = needCount * SkillManager.scoreLevelMax;

			s_countText.text = targerCount.ToString ();
	
			if (SkillManager.scoreLevelMax - 1 >= 2) {
				button.SetActive(false);
			}
		}


		void ButtonSpriteSwitch ()
		{
			if (isCoin) {
				// A price equal to the balance counts as affordable.
				if (targerCount <= Manager.allCoins) {
					s_buttonGround.SetSprite ("Button01");
				} else {
					s_buttonGround.SetSprite ("Button02");
				}
			} else {
				if (targerCount <= Manager.allScrew) {
					s_buttonGround.SetSprite ("Button01");
				} else {
					s_buttonGround.SetSprite ("Button02");
				}
			}
		}

		//Button
		void Click ()
		{
			if (isCoin) {
				if (targerCount <= Manager.allCoins) {
					ClickType ();
				} else {
					s_areYouSure._type = AreYouSure.type.notEnough;
				}
			} else {
				if (targerCount <= Manager.allScrew) {
					ClickType ();
				} else {
					s_areYouSure._type = AreYouSure.type.notEnough;
				}
			}
				
			// The dialog opens whichever branch ran; only its kind differs.
			scaleTo.isCamera02 = true;
			scaleTo.SetActiveTrue ();
			s_uiManager.SetCamera (3);

			// Sent in both branches, so the dialog holds the price even when the balance is short.
			s_areYouSure.SetTargerCount (targerCount);
		
		}

		void ClickType ()
		{
			switch (_type) {
			case type.ChongJiBo:
				s_areYouSure._type = AreYouSure.type.ChongJiBo;
				break;
			case type.speedUP:
				s_areYouSure._type = AreYouSure.type.speedUp;
				break;
			case type.magnet:
				s_areYouSure._type = AreYouSure.type.magnet;
				break;
			case type.superBullet:
				s_areYouSure._type = AreYouSure.type.superBullet;
				break;
			case type.scoreLevel:
				s_areYouSure._type = AreYouSure.type.scorelevel;
				break;
			}
		}
}
