/*
 * One slot in the small-player picker, keyed by targerCount. Each frame it marks the slot as
 * selected when group01 or group02 holds it, and as locked when its PlayerPrefs key is 0;
 * otherwise the slot is clickable. Click assigns the slot through SmallPlayerManager.setGroup and
 * closes the SelectSmallPlayer panel.
 */
using UnityEngine;

public class SmallPlayerSelect : MonoBehaviour {

	public int targerCount;

	private GameObject selectSmallPlayer;
	private GroupScaleTo scaleTo;

	public GameObject locked;
	public GameObject selected;
	private tk2dSprite sprite;

	void Awake () {
		selectSmallPlayer = GameObject.Find("SelectSmallPlayer");
		scaleTo = selectSmallPlayer.GetComponent<GroupScaleTo>();
		sprite = GetComponentInChildren<tk2dSprite>();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		TextSwitch();
	}

	void TextSwitch(){
		if(SmallPlayerManager.group01 == targerCount || SmallPlayerManager.group02 == targerCount){
			selected.SetActive(true);
			locked.SetActive(false);
			// Selected and locked slots both lose their collider, so only unlocked, unselected
			// slots take clicks.
			collider.enabled = false;
			sprite.color = Color.gray;
		}else if(PlayerPrefs.GetInt("smallPlayer"+targerCount.ToString("00")) == 0){
			selected.SetActive(false);
			locked.SetActive(true);
			collider.enabled = false;
			sprite.color = Color.black;
		}else{
			selected.SetActive(false);
			locked.SetActive(false);
			collider.enabled = true;
			sprite.color = Color.white;
		}
	}

	void Click(){
		SmallPlayerManager.setGroup(targerCount);
		scaleTo.SetActiveFalse();
	}
}
