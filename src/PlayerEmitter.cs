/*
 * Fires pooled bullets on a countdown while the run is active and speedUp is below 2. Every
 * fireRate seconds it spawns a bullet at emitter01, plus one at each of emitter02 and emitter03
 * that is assigned. PlayerSkill swaps bullet and fireRate for power-ups.
 */
using UnityEngine;
using PathologicalGames;

public class PlayerEmitter : MonoBehaviour 
{
	public Transform emitter01;
	public Transform emitter02;
	public Transform emitter03;
	public Transform bullet;
	public float fireRate;
	private float time;
	public GameObject glow;
	
	private SpawnPool pool;
	
	private void Start()
	{
		pool = PoolManager.Pools["Bullet"];
	}
	
	void Update () 
	{
		if (Manager.isStart && (SkillManager.speedUp < 2f) && !Manager.isGameOver)
		{
			time -= Time.deltaTime;
			if (time <= 0)
			{
				pool.Spawn(bullet, emitter01.position, emitter01.rotation);
				
				if (emitter02)
					pool.Spawn(bullet, emitter02.position, emitter02.rotation);
				
				if (emitter03)
					pool.Spawn(bullet, emitter03.position, emitter03.rotation);

				time = fireRate;
			}
			
			// The glow shows in the last 0.05 s before each shot. With fireRate 0.15 it is on for
			// a third of each cycle.
			if (time < 0.05f)
			{
				glow.SetActive(true);
			}
			else
			{
				glow.SetActive(false);
			}
		}
		else
		{
			glow.SetActive(false);
		}
	}
}
