/*
 * Lock panel for the second player group. While SmallPlayerManager.group02Lock is 0 it shows
 * group01 and disables group02Button's collider, and otherwise the reverse. Its button tints by
 * whether allCoins covers targerCount. Click opens AreYouSure as a group02Unlock purchase or as
 * notEnough, using camera 3.
 */
using UnityEngine;

public class SmallPlayerLock : MonoBehaviour {

	public GameObject group01;
	public GameObject group02Button;

	public int targerCount;
	public GameObject buttonGround;
	public GameObject countText;
	private tk2dSlicedSprite s_buttonGround;
	private tk2dTextMesh s_countText;

	private GameObject uiManager;
	private UIManager s_uiManager;
	private GameObject areYouSure;
	private GroupScaleTo scaleTo;
	private AreYouSure s_areYouSure;

	void Awake () {
		s_buttonGround = buttonGround.GetComponent<tk2dSlicedSprite>();
		s_countText = countText.GetComponent<tk2dTextMesh>();

		uiManager = GameObject.Find("UIManager");
		s_uiManager = uiManager.GetComponent<UIManager>();
		areYouSure = GameObject.Find("AreYouSure");
		scaleTo = areYouSure.GetComponent<GroupScaleTo>();
		s_areYouSure = areYouSure.GetComponent<AreYouSure>();
	}

	// Use this for initialization
	void Start () {
		// The price text is set once here, so later changes to targerCount are not shown.
		s_countText.text = targerCount.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if(SmallPlayerManager.group02Lock == 0){
			group01.SetActive(true);
			group02Button.collider.enabled = false;
		}else{
			group01.SetActive(false);
			group02Button.collider.enabled = true;
		}

		if(targerCount <= Manager.allCoins){
			s_buttonGround.SetSprite("Button01");
		}else{
			s_buttonGround.SetSprite("Button02");
		}
	}

	void Click(){
		if(targerCount <= Manager.allCoins){
			// The price reaches the dialog only in the affordable case.
			s_areYouSure._type = AreYouSure.type.group02Unlock;
			s_areYouSure.SetTargerCount(targerCount);
		}else{
			s_areYouSure._type = AreYouSure.type.notEnough;
		}
		scaleTo.SetActiveTrue();
		s_uiManager.SetCamera(3);
	}
}
