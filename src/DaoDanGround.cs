/*
 * Warning line for a ground missile, reused from the "DiRen" pool. Each enable resets the sliced
 * sprite to zero height, parks daoDan inactive at this position and shows the pulsing Ground
 * marker. State 0 stretches the line until this object's AudioSource stops playing, then releases
 * daoDan. State 1 despawns after 2 seconds, or sooner if daoDan is inactive.
 */
using UnityEngine;
using PathologicalGames;
public class DaoDanGround : MonoBehaviour {

	// Use this for initialization
	private Transform myTransform;

	
	public GameObject Ground;
	public GameObject daoDan;
	
	
	public iTween.EaseType easeType;
	private tk2dSlicedSprite sprite;
	
	private float speed;
	private int state;
	
	private SpawnPool pool;
	private float time;
	
	void Awake () {
	
		iTween.ScaleTo(Ground, iTween.Hash("x" , 1.2f  ,"y" ,1.2f , "time" , 0.2f , "easetype" , easeType , "looptype" , iTween.LoopType.loop));
	
		sprite = GetComponentInChildren<tk2dSlicedSprite>();

		myTransform =transform;
	}
	
	void OnEnable(){
		sprite.dimensions = new Vector2 (13 , 0);
		
		daoDan.transform.position = myTransform.position;
		daoDan.SetActive(false);
		
		Ground.SetActive(true);
		
		state = 0;
	}
	
	void Start () {
		pool = PoolManager.Pools["DiRen"];
	}
	
	// Update is called once per frame
	void Update () {
	
		State();
	}
	
	
	void State(){
		
		switch (state){
			
		case 0:
			LineUp();
			break;
			
		case 1:
			Despawn();
			break;
			
		case 2:
			break;
			
		}
		
	}

	void LineUp(){
		
		// Speed accumulates, so the line grows faster each frame: after one second at 60 fps it
		// grows about 100 per frame.
		speed+= 100*Time.deltaTime;
		
		Vector2 scrollSpeed = new Vector2(0 , speed);
		
		sprite.dimensions +=scrollSpeed;
		
		
		if(!audio.isPlaying){
			state = 1;
			speed = 0;
			
			daoDan.SetActive(true);
			Ground.SetActive(false);
			
		}

	}
	
	void Despawn(){
		
		time += Time.deltaTime;
		
		if(time > 2){
			time = 0;
			
			daoDan.transform.position = myTransform.position;
			
			pool.Despawn(myTransform);
			
		}
		
		// daoDan going inactive, as DaoDan.Dead does to its own object, ends the 2-second wait
		// early.
		if(!daoDan.activeSelf){
			time = 0;
				daoDan.transform.position = myTransform.position;
				
			pool.Despawn(myTransform);
			
			}
		
		
		
	}
}
