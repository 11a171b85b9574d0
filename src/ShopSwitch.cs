/*
 * Switches the shop between three pages (small players, items and get coins), with one active at a
 * time. Awake opens the small-player page first. AddClick jumps to the coins page and opens this
 * shop's own GroupScaleTo. GetSmallPlayerSwitch shows the small-player page, closes
 * SmallPlayerScale and opens this shop.
 */
using UnityEngine;

public class ShopSwitch : MonoBehaviour {

		public GameObject items;
		public GameObject smallPlayer;
		public GameObject getCoins;
		private GroupScaleTo scaleTo;
		public GroupScaleTo SmallPlayerScale;

		void Awake ()
		{
			// OnSmallPlayerClick does not touch scaleTo, so calling it before the lookup below
			// works.
			OnSmallPlayerClick();
			scaleTo = GetComponent<GroupScaleTo>();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void OnSmallPlayerClick()
		{
			smallPlayer.SetActive(true);
			items.SetActive(false);
			getCoins.SetActive(false);
		}

		public void OnItemClick()
		{
			smallPlayer.SetActive(false);
			items.SetActive(true);
			getCoins.SetActive(false);
		}

		public void OnGetCoinsClick()
		{
			smallPlayer.SetActive(false);
			items.SetActive(false);
			getCoins.SetActive(true);
		}

		void AddClick()
		{
			smallPlayer.SetActive(false);
			items.SetActive(false);
			getCoins.SetActive(true);

			scaleTo.SetActiveTrue();
		}

		void GetSmallPlayerSwitch()
		{
			smallPlayer.SetActive(true);
			items.SetActive(false);
			getCoins.SetActive(false);
			SmallPlayerScale.SetActiveFalse();
			scaleTo.SetActiveTrue();
		}
}
