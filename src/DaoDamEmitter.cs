/*
 * Missile emitter run as a three-state machine while the game is started and not over. State 0
 * waits out a cooldown, then picks a burst (state 1) or, rarely, a ten-shot barrage (state 2).
 * Both spawn daoDan from the "DiRen" pool at this position, either tracking MoveController's x or
 * jumping once to a random x before each shot. When fireTimes runs out, both return to state 0
 * with a new long cooldown.
 */
using UnityEngine;
using PathologicalGames;
public class DaoDamEmitter : MonoBehaviour {
	
	// Use this for initialization
	private GameObject moveController;
	private Transform controllerTransform;
	private Transform myTransform;
	
	public int state;
	
	
	public Transform daoDan;
	
	
	//--------开火用------
	private float time;
	private float coolTime;
	
	private SpawnPool pool;
	
	private int fireTimes;
	
	private int randomPos;
	//-----------------------
	void Awake () {
		
		myTransform = transform;
		moveController = GameObject.Find("MoveController");
		
		controllerTransform = moveController.transform;
		
		
	}
	
	void Start () {
		pool = PoolManager.Pools["DiRen"];
		// Integer Random.Range excludes its max, so the first wait is 10 to 19 whole seconds.
		coolTime = Random.Range (10 , 20);
		
		fireTimes = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!Manager.isGameOver && Manager.isStart){
			State();	
		}
		
	}
	void State(){
		
		switch (state){
			
		case 0:
			CoolTime();
			break;
			
		case 1:
			MoveTo();
			break;
			
		case 2:
			Super();
			break;
		}
		
	}
	void CoolTime(){
		
		time += Time.deltaTime;
		
		if(time > coolTime){
			
			int random = Random.Range (0 , 100);
			
			// Only rolls 96 to 99 pass, a 4% chance of the barrage.
			if(random > 95){
				state = 2;
				fireTimes = 10;
			}else{
				state =1;
				// The shot count runs from 1 to distanceLevel + 2 because the int max is
				// exclusive; at distanceLevel 2 that is 1 to 4 shots.
				fireTimes = Random.Range(1 ,Manager.distanceLevel +3);
			}
			
			
			
			time = 0;
			coolTime = Random.Range  (0.5f , 2f);
			
			// 0 tracks the controller's x; 1 jumps to a random x inside 90% of the limit, then
			// becomes 2 so the jump happens only once per shot.
			randomPos = Random.Range (0 , 2);
			
		}
		
	}
	void MoveTo(){
		
		if(randomPos == 0){
			float posX = controllerTransform.position.x;
			
			iTween.MoveUpdate(gameObject , iTween.Hash("x" , posX , "time" , 0.5f));
		}
		
		if(randomPos == 1){
			float LimitX01 = - PlayerManager.limitPos.x* 0.9f;
			float LimitX02 = PlayerManager.limitPos.x* 0.9f;
			float posX = Random.Range(LimitX01 , LimitX02);
			
			Vector3 targerPos = new Vector3(posX , myTransform.position.y , myTransform.position.z);
			
			myTransform.position = targerPos;
			
			randomPos = 2;
			
		}
		
		
		time += Time.deltaTime;
		
		
		if(fireTimes >0){
			
			
			if(time > coolTime){
				pool.Spawn(daoDan , myTransform.position , myTransform.rotation);
				
				fireTimes --;
				
				coolTime = Random.Range  (0.5f , 2f);
				
				
				randomPos = Random.Range (0 , 2);
				time = 0;
			}
			
		}
		else
		{
			state = 0;
			coolTime =Random.Range  (10 , 15);
			time = 0;
			
		}
		
		
		
		
	}

	void Super(){
		
		if(randomPos == 0){
			float posX = controllerTransform.position.x;
			
			iTween.MoveUpdate(gameObject , iTween.Hash("x" , posX , "time" , 0.5f));
		}
		
		if(randomPos == 1){
			float LimitX01 = - PlayerManager.limitPos.x* 0.9f;
			float LimitX02 = PlayerManager.limitPos.x* 0.9f;
			float posX = Random.Range(LimitX01 , LimitX02);
			
			Vector3 targerPos = new Vector3(posX , myTransform.position.y , myTransform.position.z);
			
			myTransform.position = targerPos;
			
			randomPos = 2;
			
		}
		
		
		time += Time.deltaTime;
		
		
		if(fireTimes >0){
			
			
			if(time > coolTime){
				pool.Spawn(daoDan , myTransform.position , myTransform.rotation);
				
				fireTimes --;
				
				coolTime = 0.5f;
				
				
				randomPos = Random.Range (0 , 2);
				time = 0;
			}
			
		}
		else
		{
			state = 0;
			coolTime =Random.Range  (10 , 20);
			time = 0;
			
		}
		
		
		
		
	}
	
}
