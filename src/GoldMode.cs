/*
 * If gold mode was rolled, slides the object to y 0 at start. Three seconds later it moves back to
 * its starting height, once, whether or not gold mode is on.
 */
using UnityEngine;

public class GoldMode : MonoBehaviour {

	private float time;
	private int state;

	private float startPosY;
	void Start () 
	{
		startPosY = transform.position.y;

		if (Manager.isGoldMode == true) {
			iTween.MoveTo(gameObject,iTween.Hash("y",0,"time",0.3f,"easetype",iTween.EaseType.easeInSine));
		}
	}
	void Update () 
	{
		if (state == 0) {
			time+=Time.deltaTime;
			if(time>3){
				iTween.MoveTo(gameObject,iTween.Hash("y",startPosY,"time",0.3f,"easetype",iTween.EaseType.easeInSine));
				time=0;
				state=1;
			}
		}

	}
}
