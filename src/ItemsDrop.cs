/*
 * Runs a pooled power-up drop: a short upward push, then gravity, spin, and a timeout after 4 s or
 * off screen. Touching the Player spawns the eat effect at its position and despawns it. Nothing
 * is counted here.
 */
using UnityEngine;

public class ItemsDrop : MonoBehaviour {
	Transform myTransform;
	
	float rotateX;
	float forceX,forceY;
	float time;
	
	float despawnTime;
	float targerY;
	public bool isRotate;
	public Transform eat;

	void Awake () {
		myTransform = transform;
	}
	
	void Start () {
		targerY= PlayerManager.limitPos.y*1.2f;
	}
	
	void Update () {
		despawnTime+=Time.deltaTime;
		if(myTransform.position.y<=-targerY || despawnTime > 4){
			// The body is destroyed before pooling, and OnEnable adds a fresh one on reuse.
			Destroy(GetComponent<Rigidbody>());
			Despawn(false);
		}
		if(isRotate){
		myTransform.eulerAngles +=new Vector3(0,0,rotateX*Time.deltaTime);
		}
		myTransform.position = new Vector3(myTransform.position.x,myTransform.position.y,0);
	}
	void Despawn(bool isEat){
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["DiRen"];
		if(isEat){
			pool.Spawn(eat,myTransform.position,myTransform.rotation);
		}
		pool.Despawn(myTransform);
		despawnTime=0;
	}
	
	void OnEnable(){
		//若没有刚体，则新建刚体
		if(rigidbody == null){
			gameObject.AddComponent<Rigidbody>();
		}
		rigidbody.useGravity = true;
		rigidbody.constraints =  RigidbodyConstraints.FreezeRotationZ| RigidbodyConstraints.FreezeRotationX
			| RigidbodyConstraints.FreezeRotationY;
		rotateX= Random.Range(-50,50);
		//设置力的方向大小
		forceX= Random.Range(-40,40);
		forceY= Random.Range(150,300);
		time=0;
	}
	
	void FixedUpdate(){
		time+=Time.deltaTime;
		// For the first 0.15 s, force is added every physics step with the collider as a trigger.
		// After 0.8 s the collider turns solid.
		if(time < 0.15f){
			
			rigidbody.AddForce(forceX,forceY,0);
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
