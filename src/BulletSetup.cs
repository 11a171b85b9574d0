/*
 * Player bullet that flies up each frame and despawns into the "Bullet" pool once it passes
 * PlayerManager.limitPos.y. When it hits a DiRen or DiRenBox it deals power as damage and leaves a
 * pooled bulletBoom. Level, sprite and power are set once in Start. despawnTimes, reset on each
 * enable, allows a single despawn per flight.
 */
using UnityEngine;
using PathologicalGames;
public class BulletSetup : MonoBehaviour {
	// Use this for initialization
	public enum type {player01 , player02 , player03 , player04};
	public type _type;
	public int level;
	
	public string bulletName;
	private tk2dSprite sprite;
	public float speed;
	
	
	private Transform myTransform;

	public Transform bulletBoom;
	
	public float power;
	public float powerPerLevel;
	

	public bool isSuperBullet;

	public bool isFrezen;

	public bool isSuperBulletBig;

	public bool isSmallBullet;


	private int despawnTimes;

	private SpawnPool pool;
	void Awake () {
		myTransform = transform;
		
		sprite = GetComponentInChildren<tk2dSprite>();
		
	}

	void OnEnable () {
	
		despawnTimes = 1;
	}

	void Start () {
		if(!isSmallBullet){
			switch (_type){
				
			case type.player01:
				level = PlayerManager.player01Level;
				break;
			case type.player02:
				level = PlayerManager.player02Level;
				break;
			case type.player03:
				level = PlayerManager.player03Level;
				break;
			case type.player04:
				level = PlayerManager.player04Level;
				break;
				
			}
		}

		
		if(!isSuperBullet){
			// The sprite name is bulletName plus a two-digit level, e.g. "Bullet" at level 3 gives
			// "Bullet03".
			sprite.SetSprite(bulletName + level.ToString("00"));
		}
		
		// Power grows linearly with level: base 10 with powerPerLevel 2 at level 3 gives 16. Start
		// runs once per instance, so a reused pooled bullet does not add this again.
		power = power + powerPerLevel *level;
	

		pool = PoolManager.Pools["Bullet"];
		
	}
	
	// Update is called once per frame
	void Update () {
		myTransform.Translate(0 , speed*Time.deltaTime , 0);


		if(myTransform.position.y > PlayerManager.limitPos.y){
			Despawn(false);

			
		}

	}


	void Despawn( bool isBoom ){

		if(despawnTimes > 0){
			pool.Despawn(myTransform);
			if(isBoom){
				pool.Spawn(bulletBoom , myTransform.position , myTransform.rotation);
			}
			despawnTimes = 0;
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.CompareTag("DiRen")){
			// Big super bullets are not despawned on contact, so they keep damaging every target
			// they pass through.
			if(!isSuperBulletBig){
			Despawn(true);
			}
			DiRen targer = other.gameObject.GetComponent<DiRen>();
			targer.SubHp (power);

			if(isFrezen){
				targer.FrezenStart();

			}

		}

		if(other.CompareTag("DiRenBox")){
			if(!isSuperBulletBig){
				Despawn(true);
			}
			DiRenBox targer = other.gameObject.GetComponent<DiRenBox>();
			targer.SubHp (power);
		}
	}


}
