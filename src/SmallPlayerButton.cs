/*
 * Drives one shop button for a small player: each frame it works out a price and a currency, then
 * tints the button by whether the player can afford it. While the PlayerPrefs value under the
 * object's name is 0, the player is locked and costs needCount coins. Otherwise the price is
 * needScrew times (stored level + 1), paid in screws. Click sets the shared AreYouSure dialog to
 * the matching purchase kind or to notEnough, then shows it with camera 3.
 */
using UnityEngine;

public class SmallPlayerButton : MonoBehaviour {

	public enum type{
		player01,
		player02,
		player03,
		player04,
		player05,
		player06,
		player07
	};
	/// <summary>
	/// Only ClickType tells these values apart; Type() routes all seven to the same rule.
	/// </summary>
	public SmallPlayerButton.type _type;

	private GameObject uiManager;
	private UIManager s_uiManager;
	private GameObject areYouSure;
	private GroupScaleTo scaleTo;
	private AreYouSure s_areYouSure;

	public int needCount;
	public int needScrew;
	/// <summary>
	/// Holds the current price, recomputed every frame by Player01 and passed to AreYouSure on each
	/// click.
	/// </summary>
	private int targerCount;
	public GameObject countText01;
	public GameObject countText02;
	private tk2dTextMesh s_countText01;
	private tk2dTextMesh s_countText02;

	/// <summary>
	/// True while the player is locked and paid in coins; false once it is unlocked and upgrades
	/// cost screws.
	/// </summary>
	public bool isCoin;
	public GameObject buttonGround01;
	public GameObject buttonGround02;
	private tk2dSlicedSprite s_buttonGround01;
	private tk2dSlicedSprite s_buttonGround02;

	public GameObject button;

	/// <summary>
	/// GameObject.Find only finds active objects, so UIManager and AreYouSure must be active by
	/// name at Awake, or the GetComponent calls fail.
	/// </summary>
	void Awake () {
		uiManager = GameObject.Find("UIManager");
		s_uiManager = uiManager.GetComponent<UIManager>();
		areYouSure = GameObject.Find("AreYouSure");
		scaleTo = areYouSure.GetComponent<GroupScaleTo>();
		s_areYouSure = areYouSure.GetComponent<AreYouSure>();

		s_countText01 = countText01.GetComponent<tk2dTextMesh>();
		s_countText02 = countText02.GetComponent<tk2dTextMesh>();

		s_buttonGround01 = buttonGround01.GetComponent<tk2dSlicedSprite>();
		s_buttonGround02 = buttonGround02.GetComponent<tk2dSlicedSprite>();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// ButtonSpriteSwitch reads isCoin before the lines below refresh it, so it tints by the
		// previous frame's value, or the inspector value on the first frame.
		Type();
		ButtonSpriteSwitch();

		if(PlayerPrefs.GetInt(gameObject.name) == 0){
			isCoin = true;
		}else{
			isCoin = false;
		}
	}

	/// <summary>
	/// Every case calls Player01, so all seven types share one price rule.
	/// </summary>
	void Type(){
		switch(_type){
			case type.player01:
			Player01();
			break;
			case type.player02:
			Player01();
			break;
			case type.player03:
			Player01();
			break;
			case type.player04:
			Player01();
			break;
			case type.player05:
			Player01();
			break;
			case type.player06:
			Player01();
			break;
			case type.player07:
			Player01();
			break;
		}
	}
	/// <summary>
	/// countText01 shows the coin price and countText02 the screw price; only the one for the
	/// current state is rewritten.
	/// </summary>
	void Player01(){
		if(PlayerPrefs.GetInt(gameObject.name) == 0){
			targerCount = needCount;
			s_countText01.text = targerCount.ToString();
		}else{
			int level = PlayerPrefs.GetInt(gameObject.name + "Level");
			// For example, needScrew 10 with stored level 2 gives 10 × 3 = 30 screws. A missing
			// Level key reads 0, so the first upgrade costs needScrew.
			targerCount = needScrew * (level + 1);
			s_countText02.text = targerCount.ToString();
		}
	}

	/// <summary>
	/// The button uses Button01 when affordable and Button02 otherwise; a price equal to the
	/// balance counts as affordable.
	/// </summary>
	void ButtonSpriteSwitch(){
		if(isCoin == true){
			if(targerCount <= Manager.allCoins)
				s_buttonGround01.SetSprite("Button01");
			else
				s_buttonGround01.SetSprite("Button02");
		}else{
			if(targerCount <= Manager.allScrew)
				s_buttonGround02.SetSprite("Button01");
			else
				s_buttonGround02.SetSprite("Button02");
		}
	}

	/// <summary>
	/// The dialog kind is chosen first and then shown; the price is passed even when the kind is
	/// notEnough.
	/// </summary>
	void Click(){
		if(isCoin == true){
			if(targerCount <= Manager.allCoins){
				ClickType();
			}else{
				s_areYouSure._type = AreYouSure.type.notEnough;
			}
		}else{
			if(targerCount <= Manager.allScrew){
				ClickType();
			}else{
				s_areYouSure._type = AreYouSure.type.notEnough;
			}
		}
		// These steps run whether or not the player can afford the purchase.
		scaleTo.isCamera02 = true;
		scaleTo.SetActiveTrue();
		s_uiManager.SetCamera(3);
		s_areYouSure.SetTargerCount(targerCount);
	}

	/// <summary>
	/// Called only when affordable: it picks the unlock kind while the player is locked and the
	/// Level kind once it is unlocked.
	/// </summary>
	void ClickType(){
		switch(_type){
			case type.player01:
			if(PlayerPrefs.GetInt(gameObject.name) == 0){
				s_areYouSure._type = AreYouSure.type.smallPlayer01;
			}else{
				s_areYouSure._type = AreYouSure.type.smallPlayer01Level;
			}
			break;
			case type.player02:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer02;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer02Level;
				}
			break;
			case type.player03:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer03;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer03Level;
				}
			break;
			case type.player04:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer04;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer04Level;
				}
			break;
			case type.player05:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer05;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer05Level;
				}
			break;
			case type.player06:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer06;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer06Level;
				}
			break;
			case type.player07:
				if(PlayerPrefs.GetInt(gameObject.name) == 0){
					s_areYouSure._type = AreYouSure.type.smallPlayer07;
				}else{
					s_areYouSure._type = AreYouSure.type.smallplayer07Level;
				}
			break;
		}
	}
}
