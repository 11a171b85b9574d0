/*
 * Shows the "rmb" currency sprite when the saved "font" setting is 1, otherwise "doller", chosen
 * once in Start.
 */
using UnityEngine;

public class FontSpriteSwitch : MonoBehaviour {




		
		private tk2dSprite sprite;
		
		// Use this for initialization
		void Awake () {
	sprite = GetComponentInChildren<tk2dSprite>();
		
		
		}
		
		void Start () {
		
		
		if(PlayerPrefs.GetInt("font") == 1){
			sprite.SetSprite("rmb");
		}
		else
		{
			
			sprite.SetSprite("doller");
			
		}
		


		
		}
		
		void Update () {
			
			
		}




}
