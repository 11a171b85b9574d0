/*
 * Fits a camera or a sprite to the screen's aspect ratio in Awake. For type camera it sets
 * orthographicSize, and for type other it sets the x and y scale. The value is ipadSize at 3:4,
 * iphone4Size at 2:3 or iphone5Size at 9:16, each tested with integer quotients such as 768/3 ==
 * 1024/4. A later match overwrites an earlier one, and with no match the scene's values stay.
 */
using UnityEngine;

public class SizeSwitch : MonoBehaviour {
	
	
	public enum type {camera , other};
	public type _type;
	
	//------------------camera切换
	private Camera targerCamera;
	public float ipadSize;
	public float iphone5Size;
	public float iphone4Size;
	
	//-----------------------------------------
	private Transform myTransform;
	// Use this for initialization
	
	
	


	
	void Awake () {
		
		// The Camera is fetched only for type camera, the only path that uses it.
		if(_type  == type.camera){
		targerCamera = GetComponent<Camera>();
		}
		
		myTransform = transform;
		Type ();
	}

	void Start () {
	





	}
	
	void Update () {
		
	}
	void  Type (){
		
		
		switch(_type){
			
		case type.camera:
			CameraSetUp();
			break;
			
		case type.other:
			Other();
			break;
			
		}
		
	}
	void CameraSetUp(){
		
		if(Screen.width/3 == Screen.height /4){
			
			targerCamera.orthographicSize = ipadSize;
			
			
		}
		
		if(Screen.width/2 == Screen.height /3){
			
			targerCamera.orthographicSize = iphone4Size;
			
			
		}
		if(Screen.width/9 == Screen.height /16){
			
			targerCamera.orthographicSize = iphone5Size;
			
		}
		
	}
	void Other(){
		
		
		if(Screen.width/3 == Screen.height /4){
			
			Vector3 targerSize = new Vector3(ipadSize , ipadSize , 1f);
			
			myTransform.localScale = targerSize;
			
			
		}
		
		if(Screen.width/2 == Screen.height /3){
			
			Vector3 targerSize = new Vector3(iphone4Size , iphone4Size , 1f);
			
			myTransform.localScale = targerSize;
			
			
		}
		if(Screen.width/9 == Screen.height /16){
			Vector3 targerSize = new Vector3(iphone5Size , iphone5Size , 1f);
			
			myTransform.localScale = targerSize;
			
		}
	}
}
