/*
 * Pulls a pickup toward the Player while the magnet skill runs.
 */
using UnityEngine;

public class MoveToPlayer : MonoBehaviour {
	GameObject player;
	Transform playerTransform;
	Transform myTransform;
	
	public float targerDistance;
	//动画参数
	public iTween.EaseType easeType;
	public int state;
	
	void Awake(){
		player = GameObject.FindGameObjectWithTag("Player");
		playerTransform = player.transform;
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	void Update () {
		State();
	}
	
	void State(){
		switch(state){
			case 0:None();break;
			case 1:MoveTo();break;
		}
	}
	
	void None(){
		// Any positive magnetTime starts the pull, and state 1 returns here only once magnetTime
		// is exactly 0.
		if(SkillManager.magnetTime>0){
			state =1;
		}
	}
	
	void MoveTo(){
		float distance = Vector3.Distance(playerTransform.position,myTransform.position);
		// Pulls only within targerDistance and keeps its own z. MoveUpdate retargets the player's
		// position each frame.
		if(distance <=targerDistance){
			//靠近
			Vector3 targer = new Vector3(playerTransform.position.x,playerTransform.position.y,myTransform.position.z);
			iTween.MoveUpdate(gameObject,iTween.Hash(
				"position",targer,"time",0.6f,"easetype",easeType
				));
		}
		if(SkillManager.magnetTime==0){
			state=0;
		}
	}
}
