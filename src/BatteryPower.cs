/*
 * Drains the shared power value while a run is active and clips the child sprite's width to the
 * power fraction, so power 50 shows half the bar.
 */
using UnityEngine;

public class BatteryPower : MonoBehaviour {

	private tk2dClippedSprite slider;

	public bool isMenu;
	void Awake () {
		slider = GetComponentInChildren<tk2dClippedSprite> ();
	}
	void Start () {
	
	}
	void Update () {
		if (!isMenu) {
			if(Manager.isStart==true&&Manager.isGameOver==false){
				Manager.power-=Time.deltaTime*0.1f;
				if(Manager.power<=1){
					Manager.power=1;
				}
			}
		}
			
		float scale = Manager.power / 100;
		slider.ClipRect = new Rect (0, 0, scale, 1);

	}
}
