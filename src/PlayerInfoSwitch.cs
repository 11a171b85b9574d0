/*
 * Shows only the info panel matching PlayerManager.players (0 to 3) and hides the other three each
 * frame; any other value hides all four.
 */
using UnityEngine;

public class PlayerInfoSwitch : MonoBehaviour {

		public GameObject info01;
		public GameObject info02;
		public GameObject info03;
		public GameObject info04;

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
			int players = PlayerManager.players;

			if(players == 0)
			{
				info01.SetActive(true);
			}
			else
			{
				info01.SetActive(false);
			}

			if(players == 1)
			{
				info02.SetActive(true);
			}
			else
			{
				info02.SetActive(false);
			}

			if(players == 2)
			{
				info03.SetActive(true);
			}
			else
			{
				info03.SetActive(false);
			}

			if(players == 3)
			{
				info04.SetActive(true);
			}
			else
			{
				info04.SetActive(false);
			}
		}
}
