/*
 * Pooled hit effect: each enable restarts its sprite animation and timer, and after 1.5 seconds it
 * despawns into the pool named by poolName, which is looked up once in Start.
 */
using UnityEngine;
using PathologicalGames;
public class BulletBoom : MonoBehaviour {

	// Use this for initialization
	private tk2dSpriteAnimator sprite;
	private float time;

	public string poolName;

	private Transform myTransform;
	private SpawnPool pool;


	public bool isDiRenDead;
	void Awake () {
	
		sprite = GetComponentInChildren<tk2dSpriteAnimator>();
		myTransform = transform;
	}

	void Start () {
	
		pool = PoolManager.Pools[poolName];
	}

	void OnEnable () {
		sprite.Play ();
		time = 0;
	}

	// Update is called once per frame
	void Update () {
	
		time += Time.deltaTime;

		if(time > 1.5f){
			pool.Despawn(myTransform);
			time = 0;
		}


	}
}
