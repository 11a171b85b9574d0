/*
 * Full-screen fade overlay that also changes scenes. It starts opaque, and state 0 fades the
 * sliced sprite's alpha to 0 at 1.5 per second, which takes about 0.67 s. StartLoading switches to
 * state 1, which fades back up from the current alpha and, once fully opaque, loads the scene
 * chosen by _type. Only alpha changes; the sprite's starting RGB is kept.
 */
using UnityEngine;

public class LoadingCamera : MonoBehaviour {

	// Use this for initialization
 	public enum type{none , loadLevel , loadMenu , restart , loadStart};
	public type _type;
	
	private tk2dSlicedSprite sprite;
	
	private float op;
	private Color startColor;
	
	private int state;
	
	private GameObject init;
	private AdManager adManager;

	public GameObject shop;
	
	void Awake () {
	
		init = GameObject.Find ("Initialize");
		adManager = init.GetComponent<AdManager> ();
	
		sprite = GetComponentInChildren<tk2dSlicedSprite>();


		

		
		startColor = sprite.color;
		
		op = 1;
		Color targerColor = new Color(startColor.r , startColor.g , startColor.b , op);
		sprite.color = targerColor;

		shop = GameObject.Find ("Shop");
		if(shop){
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		
		State();
	}
	
	
	void State(){
		
		switch (state){
		
		case 0:
			OpToZero();
			break;
		case 1:
			OpToOne();
			break;
			
		}
	}
	void OpToZero(){
	
		op -= 1.5f*Time.deltaTime;
		
		if(op <= 0){
			
			op = 0;
		}
		
		
		Color targerColor = new Color(startColor.r , startColor.g , startColor.b , op);
		sprite.color = targerColor;
		
		
	}
	
	void OpToOne(){
	
		op += 1.5f*Time.deltaTime;
		
		if(op >= 1){
			
			op = 1;
			
			
			Type();
		}
		
		Color targerColor = new Color(startColor.r , startColor.g , startColor.b , op);
		sprite.color = targerColor;
		
		
	}
	
	void Type(){
	
		switch (_type){
			
        case type.none:
		// none only fades to opaque and then stays there.
		break;
		
		case type.loadLevel:
		Application.LoadLevel("Level01");
		break;
		
		case type.loadMenu:
		Application.LoadLevel("Menu");
		break;

		case type.restart:
			// restart reloads whichever scene is currently loaded.
			Application.LoadLevel(Application.loadedLevelName);
		break;

		case type.loadStart:
			Application.LoadLevel("Start");
		break;
		

		}
	}
	

	
	public void StartLoading(){
		state = 1;
	}


	void OnApplicationPause(){
	
	}
}
