/*
 * Slides the pause panel in and out and freezes time while paused. IsPasue switches to the pause
 * camera, requests an ad and sets state 1. The next frame starts the slide to y 0 and calls
 * Manager.GameIsPasue. Once the panel reaches 0, timeScale becomes 0 and the state moves to 3,
 * which the switch ignores. UnPasue reverses this.
 */
using UnityEngine;
//用来做暂停效果
public class PasueTransform : MonoBehaviour {
	
	//动画类型
	public iTween.EaseType easeType;
	public float time;
	Transform myTransform;
	int state;
	float startPosY;
	
	GameObject uiManager;
	UIManager s_uiManager;
	
	public GameObject reStartButton;
	public GameObject lowPower;
	
	public AdManager adManager;
	
	public GameObject pasueText;
	void Awake(){
		myTransform = transform;
		startPosY = myTransform.position.y;
		//获取相机管理器
		uiManager = GameObject.Find("UIManager");
		s_uiManager = uiManager.GetComponent<UIManager>();
		pasueText.SetActive(false);
	}
	void Start () {
		
	}
	
	void Update () {
		State();
		// At power 1 or less, the restart button is swapped for the low-power notice.
		if(Manager.power<=1){
			reStartButton.SetActive(false);
			lowPower.SetActive(true);
		}else{
			reStartButton.SetActive(true);
			lowPower.SetActive(false);
		}
	}
	
	void State(){
		switch(state){
		case 0:None();break;
		case 1:MoveToTarger();break;
		case 2:Pasue();break;
		}
	}
	
	void None(){}
	
	void MoveToTarger(){
		iTween.MoveTo(gameObject,iTween.Hash(
			"y",0,"time",time,"easetype",easeType
			));
		Manager.GameIsPasue();
		state=2;
	}
	
	void Pasue(){
		// Time stops only after the panel arrives, since freezing earlier would halt the slide.
		if(myTransform.position.y >= 0){
			Time.timeScale =0;
			state=3;
			pasueText.SetActive(true);
		}
	}
	
	public void UnPasue(){
		state=0;
		Time.timeScale =1;
		iTween.MoveTo(gameObject,iTween.Hash(
			"y",startPosY,"time",time,"easetype",easeType
			));
		Manager.isPasue=false;
		//返回相机
		s_uiManager.SetCamera(1);
		pasueText.SetActive(false);
	}
	
	public void IsPasue(){
		state=1;
		//镜头切换到Pasue
		s_uiManager.SetCamera(2);
		Adunion4Unity.Instance.showInterstitialAd("gamepause");
	}
}
