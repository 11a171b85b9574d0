/*
 * Player selector arrows. Update hides the left arrow at index 0 and the right arrow at index 3,
 * and Select01 and Select02 step PlayerManager.players by -1 or +1. On load the tip is hidden once
 * the right arrow has been used more than five times, as counted in PlayerPrefs "selectTimes".
 */
using UnityEngine;

public class PlayersGroup : MonoBehaviour {

		public GameObject selectButton01;
		public GameObject selectButton02;
		public GameObject selectTips;

		void Awake ()
		{
			if(PlayerPrefs.GetInt("selectTimes")>5)
			{
				selectTips.SetActive(false);
			}
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update () {
			int players = PlayerManager.players;

			if(players == 0)
			{
				selectButton01.SetActive(false);
			}
			else
			{
				selectButton01.SetActive(true);
			}

			if(players == 3)
			{
				selectButton02.SetActive(false);
			}
			else
			{
				selectButton02.SetActive(true);
			}

		}

		void Select01 ()
		{
			PlayerManager.SetPlayers(-1);
		}

		void Select02 ()
		{
			PlayerManager.SetPlayers(1);
			// Only the forward step counts toward hiding the tip.
			PlayerPrefs.SetInt("selectTimes",PlayerPrefs.GetInt("selectTimes")+1);
		}
}
