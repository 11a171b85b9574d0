/*
 * Handles the player's pickups and power-ups. OnTriggerEnter sends each tagged trigger to its
 * handler: score level, magnet, super bullet, speed-up on the MoveController's SpeedUpSet, or
 * battery. The super bullet swaps the emitter's bullet and fire rate, and a per-frame state
 * machine counts SkillManager.superBulletTime down to restore the base bullet. Update also fires
 * the big super bullet when requested.
 */
using UnityEngine;
using PathologicalGames;

public class PlayerSkill : MonoBehaviour 
{
	#region 参数
	
	private ScoreLevel scoreLevel;
	private Magnet magnet;
	public Transform superBullet;
	public Transform baseButter;
	public Transform superBulletBig;
	private PlayerEmitter emitter;
	private GameObject moveController;
	private SpeedUpSet s_moveController;
	private BoxCollider boxCollider;
	private SpawnPool pool;
	private GameObject mainCamera;
	private CameraNoise noise;
	public int superBulletState;
	#endregion
	
	#region 函数

	void Awake() 
	{
		// Components
		scoreLevel = GetComponentInChildren<ScoreLevel>();
		magnet = GetComponentInChildren<Magnet>();
		emitter = GetComponent<PlayerEmitter>();
		moveController = GameObject.Find("MoveController");
		s_moveController = moveController.GetComponent<SpeedUpSet>();
		boxCollider = GetComponent<BoxCollider>();
		mainCamera = GameObject.Find("Main Camera");
		noise = mainCamera.GetComponent<CameraNoise>();
	}
	
	// Use this for initialization
	void Start () 
	{
		pool = PoolManager.Pools["Bullet"];
	}
	
	// Update is called once per frame
	void Update () 
	{
		SuperBulletState();
		
		// The flag is a one-shot request that is cleared after spawning, so each request gives one
		// big bullet and one camera shake. The w key bypasses the flag.
		if (PlayerManager.isSuperBulletBig || Input.GetKeyDown("w"))
		{
			pool.Spawn(superBulletBig, transform.position, transform.rotation);
			noise.StartNoise();
			PlayerManager.isSuperBulletBig = false;
		}
	}

	#region 状态函数

	private void SuperBulletState()  //状态机
	{
		switch(superBulletState)
		{
		case 0:
			
			break;
			
		case 1:
			
			IsSuperBullet();
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void IsSuperBullet()
	{
		SkillManager.superBulletTime -= Time.deltaTime;  
		if (SkillManager.superBulletTime <= 0)
		{	
			// Reverts to baseButter with 0.15 s between shots and returns to state 0, which stops
			// the countdown.
			SuperBulletStart(baseButter, 0.15f, 0);
		}
	}
	
	private void SuperBulletStart(Transform bullet, float fireRate, int targerState)   
	{
		emitter.bullet = bullet;
		emitter.fireRate = fireRate;
		superBulletState = targerState;
	}

	#endregion
	
	#region 触发器碰撞事件
	
	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("ScoreLevel"))
		{
			scoreLevel.ScoreLevelUp();
		}
		
		if (other.CompareTag("Magnet"))
		{
			magnet.MagnetStart();
		}
		
		if (other.CompareTag("SuperBullet"))
		{
			// The super bullet fires every 0.2 s while active. Picking up another one mid-effect
			// restarts the timer at its maximum.
			SuperBulletStart(superBullet, 0.2f, 1);
			SkillManager.isSuperBullet = true;
			SkillManager.superBulletTime = SkillManager.superBulletTimeMax;
		}	

		if (other.CompareTag("SpeedUp"))
		{
			s_moveController.SpeedStart();
		}
	
		if (other.CompareTag("Battery") )
		{
			Manager.EditSuperBulletBigCount(1, 0);
		}
	}

	#endregion
	#endregion
}
