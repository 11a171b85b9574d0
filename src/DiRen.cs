/*
 * Pooled enemy that falls down the screen, takes damage, and drops pickups when it dies before
 * returning to the "DiRen" pool. Update runs state 0 (movement, HP bar, hurt sprite, freeze tint)
 * until HpSetUp finds hp at or below zero and picks state 1 (coins) or state 2 (item). Dead then
 * spawns one drop per frame until dropTimes reaches 0, spawns diRenDead, despawns, and restores hp
 * for the next use.
 */
using UnityEngine;
using PathologicalGames;
public class DiRen : MonoBehaviour {

	// Use this for initialization
	public int state;
	
	private Transform myTransform;
	private tk2dSprite s_diRenSprite;
	
	public GameObject diRenSprite;
	
	public GameObject hpGroup;
	
	
	
	private float moveSpeed;
	public float hp;
	public float targerMoveSpeed;
	private float hpMax;
	
	public string TargerName;
	private tk2dUIProgressBar slider;
	
	
	
	public Transform diRenDead;
	public Transform addScore;
	
	public Transform coin;
	public Transform gem;
	public Transform items;
	public Transform battery;
	
	
	
	private int dropTimes;
	
	private SpawnPool pool;

	public bool cancelSpriteSwitch;
	
	
	
	public int score;
	
	
	private bool isFrezen;
	private float frezenTime;


	private GameObject mainCamera;
	private CameraNoise noise;

	private bool isHurt;

	private float time; 

	private float subSpeed;

	void OnEnable(){
		hpGroup.SetActive(false);
		// Each enable resets speed and freeze, while hp is restored on the despawn paths instead.
		moveSpeed = targerMoveSpeed;
		isFrezen = false;

	}
	void Awake () {
		
		s_diRenSprite = diRenSprite.GetComponent<tk2dSprite>();
		
		myTransform = transform;
		
		slider = GetComponentInChildren<tk2dUIProgressBar>();
		
		hpGroup.SetActive(false);

		mainCamera = GameObject.Find("Main Camera");
		noise = mainCamera.GetComponent<CameraNoise>();

	}
	
	void Start () {
		
		pool = PoolManager.Pools["DiRen"];
		
		// hpMax copies the inspector hp once, before any damage, and every despawn path writes it
		// back to hp.
		hpMax = hp;
	}
	
	// Update is called once per frame
	void Update () {
	
		State();	
	
	}
	
	void State (){
		switch (state){
			
		case 0:
			
			Live();
			
			Frezen();
			
			break;
		case 1:
			
			Dead(1);
			break;
			
		case 2:
			
			Dead(2);
			
			break;
			
		}
		
	}
	void Live(){

		if(!cancelSpriteSwitch){
			SpriteSwitch();
		}

		HpSetUp();
		
		myTransform.Translate(0 , -moveSpeed *Time.deltaTime*(SkillManager.speedUp+1f) , 0);
		// Escaping below y -35 despawns the enemy with no score or drops.
		if(myTransform.position.y <= -35){
			
			pool.Despawn(myTransform);
			
			hp = hpMax;
			state = 0;
		}

		
		
		
	}
	
	void Frezen(){
		if(isFrezen && !Manager.isGameOver){
			
			frezenTime += Time.deltaTime;
			// The freeze lasts 0.5 s from the latest FrezenStart, because each call resets
			// frezenTime.
			if(frezenTime > 0.5f){
			frezenTime = 0;
			moveSpeed = targerMoveSpeed;
			isFrezen = false;
			}
		
			Color frozenColor = new Color(0.3f , 0.6f , 1f , 1f);
			s_diRenSprite.color = frozenColor;
			
			
		}
		else
		{
			s_diRenSprite.color = Color.white;
			
			
		}
	}
	
	public void FrezenStart (){
		isFrezen = true;
		
		moveSpeed = 10f;
		frezenTime = 0; 
	}
	
	void SpriteSwitch (){
		
		if(isHurt){
			
			if(Manager.isGoldMode){
				s_diRenSprite.SetSprite(TargerName + "_hurt_glod");
			}
			else
			{
				s_diRenSprite.SetSprite(TargerName + "_hurt");
			}

			// The punch runs every frame of the 0.3 s hurt window that a Bullet trigger opens.
			iTween.PunchPosition(diRenSprite , iTween.Hash("x" , 0.1f ,"y" , 0.1f ,"time" , 0.2f));

			time += Time.deltaTime;
			
			if(time >0.3f){
				isHurt = false;
				time = 0;
			}
			
			
		}else
		
		{
			
			if(Manager.isGoldMode){
				s_diRenSprite.SetSprite(TargerName + "_glod");}
			else
			{
				s_diRenSprite.SetSprite(TargerName);
			}
			
			
		}
		
		
	}
	
	void HpSetUp(){
		
		float percent = hp/hpMax;
		
		
		// The bar falls by subSpeed (the last hit's damage) per second and is clamped so it never
		// drops below hp/hpMax.
		slider.Value -= subSpeed*Time.deltaTime;
		
		if(slider.Value <= percent){
			slider.Value = percent;
			
		}
		
		
		if(percent <= 0){
			
			
			
			int random = Random.Range (0,100);
			
			// Rolls 96 to 99 (4%) give one item drop; otherwise coins, five of them on a second
			// roll of 98 or 99 (2%), else one.
			if(random > 95){
				state = 2;
				dropTimes = 1;
			}else
			{
				state =1;
				int random2 = Random.Range(0 , 100);
				if(random2 >=98){
					dropTimes = 5;
				}else
				{
					dropTimes = 1;
				}

			}
			
			pool.Spawn(addScore , myTransform.position , myTransform.rotation);
			
			// Score rises 30% per skill level: score 10 at scoreLevel 2 adds 16.
			Manager.AddScore(score* (SkillManager.scoreLevel*0.3f + 1));
			
			
		}
		
		
	}
	
	void Dead(int type){
		
		switch (type){
		
		
			case 0:
				
				break;
				
			case 1:
				DropCoin();
				break;
				
				
			case 2:
				DropItem();
				break;
			
			
		}
		
		

		
		// Each frame spends one drop, so five coins come out over five frames and the enemy
		// despawns in the fifth.
		if(dropTimes <= 0){
			
			pool.Spawn(diRenDead , myTransform.position , myTransform.rotation);

			pool.Despawn(myTransform);
			
			hp = hpMax;
			state = 0;
		}

	}
	void DropCoin(){

		if(dropTimes >0){
			
			int random = Random.Range (0 ,100);
			if(random > 95){
				pool.Spawn(gem , myTransform.position , myTransform.rotation);
			}
			else
			{
				pool.Spawn(coin , myTransform.position , myTransform.rotation);
			}
			
			
			dropTimes --;
		}
		
	}
	void DropItem(){
		
		if(dropTimes >0){
			
			int random = Random.Range (0 ,100);
			
			// Rolls 90 to 99 (10%) drop a battery; the rest drop items.
			if(random >= 90){
				
				pool.Spawn(battery , myTransform.position , myTransform.rotation);
				dropTimes --;
				
			}
			else
			{
				pool.Spawn(items , myTransform.position , myTransform.rotation);
				dropTimes --;
				
			}
			
			
			
		}
		
	}
	public void SubHp(float sdj){
		
		hp -= sdj;
		
		subSpeed = sdj;
		
		if(!hpGroup.activeSelf){
			hpGroup.SetActive(true);
		}
	}
	
	
	
	void OnTriggerEnter(Collider other){
		
		if(other.CompareTag("Bullet")){
			
			
			isHurt = true;
			
			time = 0;
			
		}
		
		if(other.CompareTag("SpeedCollider") && SkillManager.speedUp > 0){
			// Zeroing hp leaves the kill, score and drops to the next HpSetUp.
			hp = 0;
		}
		if(other.CompareTag("Boom") || other.CompareTag("SuperBulletBig")){
			hp = 0;

		}
		if(other.CompareTag("Player") && SkillManager.speedUp == 0){


			noise.StartNoise();

			if(PlayerManager.lives >1){
				// Dead(0) drops nothing and despawns only when no drops are left over.
				Dead(0);
			}
			else
			{
				moveSpeed = 0;
				Manager.GameIsOver();
				
			}
			
			// The life is subtracted on both branches, after the game-over check has used the
			// count from before the hit.
			PlayerManager.SubLives(1);

			
			
		}
		
		
	}

}
