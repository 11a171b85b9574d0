/*
 * Sets this object's x scale in Awake from the screen's aspect ratio, keeping y and z at 1. Each
 * test compares integer quotients, so near matches count: 640x1136 gives 71 == 71 for 9:16. The
 * tests run in order and a later match overwrites an earlier one; with no match, the scene's scale
 * stays.
 */
using UnityEngine;

public class EmitterSwitch : MonoBehaviour {

	// Use this for initialization

	void Awake () {
		if(Screen.width/9 == Screen.height /16){

		float scale = 0.96f;
		
		Vector3 targerScale = new Vector3(scale , 1f , 1f);
		
		gameObject.transform.localScale = targerScale;	
		}
		if(Screen.width/2 == Screen.height /3){

			float scale = 1f;
			
			Vector3 targerScale = new Vector3(scale , 1f , 1f);
			
			gameObject.transform.localScale = targerScale;	
		}
		if(Screen.width/3 == Screen.height /4){

			float scale = 1f;
			
			Vector3 targerScale = new Vector3(scale , 1f , 1f);
			
			gameObject.transform.localScale = targerScale;	
		}
		if(Screen.width/10 == Screen.height /16){
			
			float scale = 0.92f;
			
			Vector3 targerScale = new Vector3(scale , 1f , 1f);
			
			gameObject.transform.localScale = targerScale;	
		}
		if(Screen.width == 480 && Screen.height == 800){
			float scale = 0.9f;
			
			Vector3 targerScale = new Vector3(scale , 1f , 1f);
			
			gameObject.transform.localScale = targerScale;
		}

		if(Screen.width == 600 && Screen.height == 1024){
			float scale = 0.9f;
			
			Vector3 targerScale = new Vector3(scale , 1f , 1f);
			
			gameObject.transform.localScale = targerScale;
		}
		
	}
}
