/*
 * Drives the level-up button for the selected player. Update computes the screw price from that
 * player's level, hides the button at level 60 or more, shows the price and picks the background
 * sprite by whether Manager.allScrew covers it. LevelUpButtonClick then sets the shared AreYouSure
 * dialog either to that player's level-up, passing the price, or to notEnough. It then opens the
 * dialog through GroupScaleTo and switches UIManager to camera 3.
 */
using UnityEngine;

public class LevelUpButton : MonoBehaviour {

		private GameObject uiManager;
		private UIManager s_uiManager;

		private GameObject areYouSure;
		private GroupScaleTo scaleTo;
		private AreYouSure s_areYouSure;

		private int targerScrew;
		public GameObject screwText;
		private tk2dTextMesh s_screwText;
		public GameObject buttonGround;
		public GameObject button;
		private tk2dSlicedSprite s_buttonGround;

		// Use this for initialization
		void Awake () {
			uiManager = GameObject.Find("UIManager");
			s_uiManager = uiManager.GetComponent<UIManager>();

			areYouSure = GameObject.Find("AreYouSure");
			scaleTo = areYouSure.GetComponent<GroupScaleTo>();
			s_areYouSure = areYouSure.GetComponent<AreYouSure> ();

			s_screwText = screwText.GetComponent<tk2dTextMesh>();
			s_buttonGround = buttonGround.GetComponent<tk2dSlicedSprite>();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update () {
			int players = PlayerManager.players;

			if(players == 0)
			{
				int player01Level =  PlayerManager.player01Level;
				// Player index 0 pays 8 screws per level while the other three pay 15, so level 10
				// costs 80 here and 150 for them.
				targerScrew = player01Level * 8;

				if(player01Level >= 60)
				{
					button.SetActive(false);
				}
				else{
					button.SetActive(true);
				}
			}
			if(players == 1)
			{
				int player02Level =  PlayerManager.player02Level;
				targerScrew = player02Level * 15; 

				if(player02Level >= 60)
				{
					button.SetActive(false);
				}
				else{
					button.SetActive(true);
				}
			}
			if(players == 2)
			{
				int player03Level =  PlayerManager.player03Level;
				targerScrew = player03Level * 15; 

				if(player03Level >= 60)
				{
					button.SetActive(false);
				}
				else{
					button.SetActive(true);
				}
			}
			if(players == 3)
			{
				int player04Level =  PlayerManager.player04Level;
				targerScrew = player04Level * 15; 

				if(player04Level >= 60)
				{
					button.SetActive(false);
				}
				else{
					button.SetActive(true);
				}
			}

			// If players is outside 0 to 3, targerScrew keeps its last value and that is what is
			// shown.
			s_screwText.text = targerScrew.ToString();

			if(targerScrew <= Manager.allScrew)
			{
				s_buttonGround.SetSprite("Button01");
			}
			else
			{
				s_buttonGround.SetSprite("Button02");
			}
		}

		void LevelUpButtonClick()
		{
			// Reads the targerScrew left by the last Update rather than recomputing it.
			if(targerScrew <= Manager.allScrew)
			{
				int players = PlayerManager.players;
	
				if(players == 0)
				{
					s_areYouSure._type = AreYouSure.type.player01Level;
				}
				if(players == 1)
				{
					s_areYouSure._type = AreYouSure.type.player02Level;
				}
				if(players == 2)
				{
					s_areYouSure._type = AreYouSure.type.player03Level;
				}
				if(players == 3)
				{
					s_areYouSure._type = AreYouSure.type.player04Level;
				}	

				// The price is only sent in the affordable branch; notEnough leaves the dialog's
				// count as it was.
				s_areYouSure.SetTargerCount(targerScrew);
			}
			else{
				s_areYouSure._type = AreYouSure.type.notEnough;
			}

			scaleTo.SetActiveTrue();
			s_uiManager.SetCamera (3);
		}
}
