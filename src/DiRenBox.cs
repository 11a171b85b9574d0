/*
 * Runs one pooled enemy. It slides down each frame, scaled by SkillManager.speedUp, shows a hurt
 * sprite and shake after a Bullet hit, and tracks hp with a bar that appears on the first SubHp
 * call. When hp reaches 0 it spawns score and death effects, adds score, drops a gem and despawns,
 * restoring hp for its next use.
 */
using UnityEngine;  

public class DiRenBox : MonoBehaviour {
	
	public int state;
	
	Transform myTransform;
	
	tk2dSprite s_diRenSprite;
	public GameObject diRenSprite;
	//血条
	public GameObject hpGroup;
	//移动速度
	public float moveSpeed;
	//血量
	public float hp;
	float hpMax;
	//此定人的名称
	public string TargerName;
	//血条
	tk2dUIProgressBar slider;
	//地人死亡
	public Transform diRenDead;
	public Transform addScore;
	//宝石
	public Transform[] gems;
	//池
	PathologicalGames.SpawnPool pool;
	
	bool isHurt;
	//闪光计时器
	float time;
	//每次减的速度
	float subSpeed;
	void OnEnable(){
		hpGroup.SetActive(false);
	}
	void Awake() {
		s_diRenSprite = diRenSprite.GetComponent<tk2dSprite>();
		myTransform=transform;
		slider = GetComponentInChildren<tk2dUIProgressBar>();
		hpGroup.SetActive(false);
	}
	
	// Use this for initialization
	void Start () {
		pool = PathologicalGames.PoolManager.Pools["DiRen"];
		//记录初始血量，以用来做判断
		hpMax = hp;
	}
	
	// Update is called once per frame
	void Update () {
		
		State();
	}
	
	void State(){
		switch(state){
		case 0:Live();break;
		}
	}
	//正常状态
	void Live(){
		//调用动画方法
		SpriteSwitch();
		//调用Hp设置
		HpSetUp();
		//基本的移动
		myTransform.Translate(0,-moveSpeed*Time.deltaTime*(SkillManager.speedUp +1),0);
		//如果掉出屏幕，就消失
		if(myTransform.position.y <=-28f){
			pool.Despawn(myTransform);
			hp=hpMax;
		}
	}
	//动画方法
	void SpriteSwitch(){
		if(isHurt){

			s_diRenSprite.SetSprite(TargerName+"_hurt");
			iTween.PunchPosition(diRenSprite,iTween.Hash(
				"x",0.1f,
				"y",0.1f,
				"time",0.2f
				));
			//经过一个时间判断是否重置
			time+=Time.deltaTime;
			if(time>0.3f){
				isHurt=false;
				time=0;
			}
		}else{
			s_diRenSprite.SetSprite(TargerName);
		}
	}
	//Hp设置
	void HpSetUp(){
		//获取当前血量百分比
		float hpLength = hp/hpMax;
		//进度条方向滑动，移动距离使用时间速度两个因素控制移动距离
		//保持了时间因素控制
		slider.Value -= subSpeed* Time.deltaTime;
		//当进度条为当前进度时，直接赋值
		if(slider.Value<=hpLength){
			// The bar eases down at subSpeed per second and snaps to hp/hpMax once it passes it;
			// e.g. going from 1.0 to 0.9 at 10 per second takes 0.01 s.
			slider.Value = hpLength;
		}
		//当为0时，死亡并计分
		if(hpLength<=0){
		pool.Spawn(addScore,myTransform.position,myTransform.rotation);
		pool.Spawn(diRenDead,myTransform.position,myTransform.rotation);
		// For example, scoreLevel 1 gives 60 points.
		Manager.AddScore(30 * (SkillManager.scoreLevel +1));
		pool.Despawn(myTransform);
		//掉落物品
		DropGems();
		hp = hpMax;
		}
	}
	//减血
	public void SubHp(float sdj){
		// Each call removes a fixed 10, so from 60 hp the gem drops come at the second and fourth
		// hits, and death comes on the next frame after the sixth.
		hp-=10;
		subSpeed = 10;
		if(!hpGroup.activeSelf){
			hpGroup.SetActive(true);
		}
		//当血量是特定等级时，进行掉落
		if(hp==40){
			DropGems();
		}
		if(hp==20){
			DropGems();
		}
	}
	//掉落某宝石
	void DropGems(){
		// Normal mode picks gem 0 or 1 and gold mode picks 2 or 3, so the array needs at least
		// four entries.
		if(!Manager.isGoldMode){
			int n = Random.Range(0,2);
			pool.Spawn(gems[n],myTransform.position,myTransform.rotation);
		}else{
			int n = Random.Range(2,4);
			pool.Spawn(gems[n],myTransform.position,myTransform.rotation);
		}
	}
	//碰撞器触发
	void OnTriggerEnter(Collider other){
		//闪烁
		if(other.CompareTag("Bullet")){
			isHurt=true;
			time=0;
		}

		// A speed contact kills only while speed-up is active.
		if(other.CompareTag("SpeedCollider") && SkillManager.speedUp >0){
			hp=0;
		}
		if(other.CompareTag("Boom") || other.CompareTag("SuperBulletBig")){
			hp=0;
		}
	}
}
