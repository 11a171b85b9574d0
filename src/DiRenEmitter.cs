/*
 * Spawns waves of six pooled enemies at six emitter points, alternating between a spawn step
 * (state 0) and a timed wait (state 1). Each wave is usually all normal enemies. Rarely, when
 * Manager.DiRenTimes is 0, point 0 gets a self-destruct enemy or a box instead. The enemy type
 * follows Manager.distanceLevel, and while DiRenTimes is above 0 part of each wave still uses the
 * previous level. After every wait the points are renamed and the grid is repositioned.
 */
using UnityEngine;

public class DiRenEmitter : MonoBehaviour {
	//生成点
	public Transform[] emitters;
	//地人
	public Transform[] diRens;
	
	PathologicalGames.SpawnPool pool;
	//生成器的状态
	int state;
	
	//每次生成的个数
	public int diRenCount;
	//自爆预制件
	public Transform ziBao;
	//宝箱
	public Transform box;
	UIGrid grid;
	
	EmitterRandomName reName;
	float Tiptime;
	
	void Awake(){
		grid=GetComponent<UIGrid>();
		reName=GetComponent<EmitterRandomName>();
		reName.ReName();
		grid.repositionNow=true;
		//第一次玩新手提示
		if(PlayerPrefs.GetInt(gameObject.name)==0){
			// The first run for each object name delays spawning by 5 s. Later runs start at once,
			// since Tiptime is already at or below 0.
			PlayerPrefs.SetInt(gameObject.name,1);
			Tiptime=5;
		}
	}
	// Use this for initialization
	void Start () {
		pool = PathologicalGames.PoolManager.Pools["DiRen"];
		
	}
	
	// Update is called once per frame
	void Update () {
		Tiptime-= Time.deltaTime;
		if(!Manager.isGameOver && Manager.isStart && Tiptime<=0){
		State();
		}
	}
	
	void State(){
		switch(state){
			case 0:EmitterState();break;
			case 1:Wait();break;
			case 2:break;		
		}
	}
	
	/*
	 产生什么类型的对象的方法
	 随机数0~99
	 0~85：生成普通地人
	 86~97：没有剩余次数时生成自爆，否则生成普通地人
	 98~99：没有剩余次数时生成宝箱，否则生成普通地人
	*/
	void EmitterState(){
		int n =Random.Range(0,100);
		// Range(0,100) gives 0 to 99: 86% normal, 12% self-destruct chance and 2% box chance, the
		// last two only when DiRenTimes is 0.
		if(n<=85){
			Emitter(0);
		}else if(n<=97){
			if(Manager.DiRenTimes == 0){
				Emitter(1);
			}else{
				Emitter(0);
			}
		}else if(n<100){
			if(Manager.DiRenTimes == 0){
				Emitter(2);
			}else{
				Emitter(0);
			}
		}
		// Rolled here so the following wait knows its length.
		randomTime = Random.Range(0,100);
			//切换到空闲状态
			state = 1;
	}
	
	/// <summary>
	/// The parameter hides the state field, so this switch does not touch the emitter's own state.
	/// </summary>
	void Emitter(int state){
		switch(state){
		case 0:NormalEmitter();break;
		case 1:ZiBaoEmitter();break;
		case 2:BoxEmitter();break;
		}
	}
	//生成普通地人
	void NormalEmitter(){
		//当前难度
		int diLevel = Manager.distanceLevel;
		//实例化空的四元数旋转
		Quaternion noneQ = Quaternion.identity;
		//如果当前在第一级难度，就按顺序生成
		if(diLevel==0){
			//生成在六个点的地人
		pool.Spawn(diRens[diLevel],emitters[0].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[1].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[2].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[3].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[4].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[5].position,noneQ);
		}
		//当级大于了一级开始有概率产生前面的地人，但是只产生六个
		else if(diLevel <=5){
			//获取以前地人的生成个数
			int baseLevel = Manager.DiRenTimes;
			//算出6次生成还有多少次生成的是前面的
			//如果以生成了当前地人10个，就剩下-4
			int currentCount = 6-baseLevel;
			//如果小于0，说明已经生成了超过6个当前等级的地人，剩下6个就是
			//前一级的地人
			//产生次数只消耗一级
			if(currentCount>0){
			// The first currentCount points get the current level and the rest get the previous
			// one. For example, DiRenTimes 4 gives current enemies at points 0 and 1 and previous
			// ones at points 2 to 5, while 6 or more makes the whole wave previous level.
			pool.Spawn(diRens[diLevel],emitters[0].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[0].position,noneQ);
			}
			//同上但是只会消耗一级
			if(currentCount>0){
			pool.Spawn(diRens[diLevel],emitters[1].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[1].position,noneQ);
			}
			//经上同理==========================================================
			if(currentCount>0){
			pool.Spawn(diRens[diLevel],emitters[2].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[2].position,noneQ);
			}
			if(currentCount>0){
			pool.Spawn(diRens[diLevel],emitters[3].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[3].position,noneQ);
			}
			if(currentCount>0){
			pool.Spawn(diRens[diLevel],emitters[4].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[4].position,noneQ);
			}
			if(currentCount>0){
			pool.Spawn(diRens[diLevel],emitters[5].position,noneQ);
				currentCount--;
			}else{
			pool.Spawn(diRens[diLevel-1],emitters[5].position,noneQ);
			}
			//每生成一次，剩余次数减一
			Manager.DiRenTimes--;
			
			// Each wave lowers DiRenTimes by one, floored at 0, so later waves hold more
			// current-level enemies until none are from the previous level.
			if(Manager.DiRenTimes <=0){
				Manager.DiRenTimes=0;
			}
		//如果大于了5级难度，则产生固定难度的地人
		}else{
			// Above level 5 every point uses diRens[diLevel - 1]; e.g. level 6 uses index 5.
			pool.Spawn(diRens[diLevel-1],emitters[0].position,noneQ);
			pool.Spawn(diRens[diLevel-1],emitters[1].position,noneQ);
			pool.Spawn(diRens[diLevel-1],emitters[2].position,noneQ);
			pool.Spawn(diRens[diLevel-1],emitters[3].position,noneQ);
			pool.Spawn(diRens[diLevel-1],emitters[4].position,noneQ);
			pool.Spawn(diRens[diLevel-1],emitters[5].position,noneQ);
		}
		
	}
	
	//自爆
	void ZiBaoEmitter(){
		int diLevel = Manager.distanceLevel;
		// Above level 5 the previous level's enemy is used, as in the normal branch.
		if(diLevel>5){diLevel--;}
		//实例化空的四元数旋转
		Quaternion noneQ = Quaternion.identity;
		pool.Spawn(ziBao,emitters[0].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[1].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[2].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[3].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[4].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[5].position,noneQ);
	}

	
	//宝箱
	void BoxEmitter(){
		int diLevel = Manager.distanceLevel;
		if(diLevel>5){diLevel--;}
		//实例化空的四元数旋转
		Quaternion noneQ = Quaternion.identity;
		// Point 0 holds the box, and the other five are normal enemies.
		pool.Spawn(box,emitters[0].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[1].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[2].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[3].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[4].position,noneQ);
		pool.Spawn(diRens[diLevel],emitters[5].position,noneQ);
	}
		//等待状态的时间计时
	float time,randomTime;
	void Wait(){
		time+=Time.deltaTime;
		//随机数较小时等待时间较长
		if(randomTime<95){
		// 95% of waits last 3/(speedUp+1) seconds and the rest 1/(speedUp+1); with speedUp 0 that
		// is 3 s or 1 s.
		if(time>3/(SkillManager.speedUp+1)){
			state = 0;
			time =0;
			// Renaming and repositioning happen after each wait, before the next spawn.
			reName.ReName();
			grid.repositionNow=true;
		}
		}else{
				if(time>1/(SkillManager.speedUp+1)){
				state=0;
				time=0;
				reName.ReName();
				grid.repositionNow=true;
			}
		}
	}
	
}
