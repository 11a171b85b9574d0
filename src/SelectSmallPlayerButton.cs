/*
 * One of two slot buttons for small players. Each frame it reads the small player id in its slot
 * (group01 for left, group02 for right). A positive id shows the icon named from it, while zero or
 * less hides the icon and shows the tap prompt. Click records which slot was tapped in
 * SmallPlayerManager.groupSwitch (0 left, 1 right) and opens the SelectSmallPlayer panel.
 */
using UnityEngine;

public class SelectSmallPlayerButton : MonoBehaviour {

		public type _type;

		public enum type
		{
			left, 
			right 
		}


		private GameObject selectSmallPlayer;
		private GroupScaleTo scaleTo;
		public GameObject smallPlayerSprite;
		private tk2dSprite sprite;
		private int targer;

		public GameObject tapText;

		void Awake ()
		{
			selectSmallPlayer = GameObject.Find("SelectSmallPlayer");
			scaleTo = selectSmallPlayer.GetComponent<GroupScaleTo>();
			sprite = smallPlayerSprite.GetComponent<tk2dSprite>();
		}

		void Start ()
		{
	
		}
	
		void Update ()
		{
			SpriteSwitch();
		}

		void SpriteSwitch ()
		{
			switch (_type) {
			case type.left:
				targer = SmallPlayerManager.group01;
				break;
			case type.right:
				targer = SmallPlayerManager.group02;
				break;
			}

			if(targer > 0)
			{
				// An id of 3 gives the sprite name "SmallPlayer03Icon".
				string name = "SmallPlayer" + targer.ToString("00") + "Icon";
				sprite.SetSprite(name);

				smallPlayerSprite.SetActive(true);
				tapText.SetActive(false);
			}
			else
			{
				smallPlayerSprite.SetActive(false);
				tapText.SetActive(true);
			}
		}

		void Click()
		{
			switch (_type) {
			case type.left:
				SmallPlayerManager.groupSwitch = 0;
				break;
			case type.right:
				SmallPlayerManager.groupSwitch = 1;
				break;
			}

			scaleTo.SetActiveTrue();
		}
}
