/*
 * Drives a pooled coin that pops upward, falls under gravity and is collected when it touches the
 * Player. OnEnable adds a Rigidbody if missing and rolls the launch force, and FixedUpdate pushes
 * it for the first 0.15 s. Update removes it after 4 s or once it drops below the screen. A Player
 * contact adds Count to Manager and spawns the addCoins popup.
 */
using UnityEngine;

public class CoinsDrop : MonoBehaviour {
	Transform myTransform;
	
	float rotateX;
	float forceX,forceY;
	float time;
	
	float despawnTime;
	public int Count;
	
	float targerY;
	public Transform addCoins;
	public bool isRotate;
	
	tk2dSprite sprite;
	
	public bool isCoin;
	void Awake () {
		myTransform = transform;
		sprite = GetComponentInChildren<tk2dSprite>();
	}
	
	void Start () {
		targerY= PlayerManager.limitPos.y*1.2f;
		if(isCoin){
		if(!Manager.isGoldMode){
		sprite.SetSprite("Coin");
		Count = 1;
		}else{
			sprite.SetSprite("GoldCoin");
			Count = 2;
		}
		}

	}
	
	void Update () {
		despawnTime+=Time.deltaTime;
		// With limitPos.y 10 the cutoff is y -12.
		if(myTransform.position.y<=-targerY || despawnTime > 4){
			// The body is destroyed before pooling, and OnEnable adds one back on reuse.
			Destroy(GetComponent<Rigidbody>());
			Despawn(false);
		}
		if(isRotate){
		myTransform.eulerAngles +=new Vector3(0,0,rotateX*Time.deltaTime);
		}
		myTransform.position = new Vector3(myTransform.position.x,myTransform.position.y,0);
	}
	void Despawn(bool isItem){
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["DiRen"];
		pool.Despawn(myTransform);
		despawnTime=0;
		if(isItem){
		Manager.AddCoins(Count);
		pool.Spawn(addCoins,myTransform.position,myTransform.rotation);
		}
	}
	
	void OnEnable(){
		//若没有刚体，则新建刚体
		if(rigidbody == null){
			gameObject.AddComponent<Rigidbody>();
		}
		rigidbody.useGravity = true;
		rigidbody.constraints =  RigidbodyConstraints.FreezeRotationZ| RigidbodyConstraints.FreezeRotationX
			| RigidbodyConstraints.FreezeRotationY;
		// Integer Range excludes the max, so spin is -50 to 49 degrees per second.
		rotateX= Random.Range(-50,50);
		//设置力的方向大小
		forceX= Random.Range(-40,40);
		forceY= Random.Range(150,300);
		time=0;
	}
	
	void FixedUpdate(){
		time+=Time.deltaTime;
		if(time < 0.15f){
			if(rigidbody){
				
				rigidbody.AddForce(forceX,forceY,0);
			}
			collider.isTrigger=true;
		}else if(time > 0.8f){
			collider.isTrigger=false;
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.CompareTag("Player")){
			Despawn(true);
			Destroy(GetComponent<Rigidbody>());
		}
	}
}
