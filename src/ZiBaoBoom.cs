/*
 * Runs a pooled self-destruct blast that widens, then shrinks away. On enable it enters state 1,
 * which shakes the camera once and widens the sprite by a growing step each frame, sizing the
 * collider to match. At width 2000 it disables the collider, waits 0.4 s and tweens its y scale to
 * 0. Once flat, it restores size, scale and collider before despawning.
 */
using UnityEngine;

//自爆地人
public class ZiBaoBoom: MonoBehaviour {

	tk2dSlicedSprite sprite;
	
	public int state;
	GameObject mainCamera;
	CameraNoise noise;
	Vector2 startDimensions;
	BoxCollider collider;
	
	bool boomSwitch;
	
	float boomX;
	float time;
	
	float targerY;
	
	void Awake(){
		sprite = GetComponentInChildren<tk2dSlicedSprite>();
		mainCamera = GameObject.Find("Main Camera");
		noise = mainCamera.GetComponent<CameraNoise>();
		collider = GetComponent<BoxCollider>();
	}
	
	void OnEnable(){
		state = 1;
		boomX=0;
		// A zero-size collider keeps it from hitting anything before the first Boom frame.
		collider.size = Vector3.zero;
	}
	// Use this for initialization
	void Start () {
		boomSwitch = true;
		startDimensions = sprite.dimensions;
	}
	
	// Update is called once per frame
	void Update () {
		
		State();
		
	}
	
	void State(){
		switch(state){
		case 0:None();break;
		case 1:Boom();break;
		case 2:Small();break;
		case 3:Despawn();break;
		}
	}
	
	void None(){}
	
	void Boom(){
		if(boomSwitch){
		noise.StartNoise();
			boomSwitch=false;
		}
		// boomX itself grows, so at 60 fps frame k adds 10k to the width.
		boomX+= 600*Time.deltaTime;
		Vector2 growth = new Vector2(boomX,0);
		sprite.dimensions += growth;
		
		//当大小在范围内时，启动碰撞器，并保证大小不会超过最大
		//这里有一个异常值修改，用于修正自爆的范围过长
		if(sprite.dimensions.x >=2000){
			collider.enabled=false;
			state =2;
		}
		//调节碰撞器的大小，调节碰撞器的X=（需要的x值）/精灵总的X值
		float x =sprite.dimensions.x/20;
		Vector3 size = new Vector3(x,5,1);
		collider.size = size;
	}
	
	void Small(){
		
		time+= Time.deltaTime;
		//当时间过了0.4，精灵开始缩小
		if(time >0.4f){
			iTween.ScaleTo(gameObject,iTween.Hash(
				"y",0,"time",0.2f,"easetype",iTween.EaseType.linear
				));
			time=0;
			state =3;
		}
		
	}
	
	void Despawn(){
		if(transform.localScale.y <=0){
			sprite.dimensions = startDimensions;
			transform.localScale = Vector3.one;
			boomSwitch = true;
			collider.enabled=true;
			PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["DiRen"];
			pool.Despawn(transform);
		}
	}
}
