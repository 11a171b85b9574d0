/*
 * Picks the ground sprite once, on the first Update: Manager.changJingSwitch below 50 gives
 * Ground02, otherwise Ground01, and state 1 then does nothing.
 */
using UnityEngine;

public class ChangJingSwitch : MonoBehaviour {
	
	// Use this for initialization
	public int state;
	
	private tk2dTiledSprite sprite;
	void Awake () {
		
		sprite = GetComponentInChildren<tk2dTiledSprite>();
	}
	
	
	void Start () {
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		switch (state){
			
		case 0:
			if(Manager.changJingSwitch <50){
				sprite.SetSprite("Ground02");
				state = 1;
				
			}else
			{
				sprite.SetSprite("Ground01");
				state = 1;
				
			}
			break;
			
		case 1:
			break;
			
			
		}
	}


	

	

	
	
}
