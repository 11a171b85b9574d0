/*
 * Starts at zero scale and, once power drops to 10 or less, grows to full size over the configured
 * time. State 2 matches no case, so this runs once.
 */
using UnityEngine;

public class PowerWarning : MonoBehaviour {

	public float time;
	public int state;

	private Transform myTransform;

	void Awake () {
		myTransform = transform;
		myTransform.localScale = Vector3.zero;
		state = 0;
	}
	void Start () {
	
	}

	void Update () {
		State ();
	}
	void State()
	{
		switch (state) {
		case 0:
			None();
			break;
		case 1:
			ScaleToOne();
			break;
		}
	}
	void None()
	{
		if (Manager.power <= 10) {
			state = 1;
		}
	}
	void ScaleToOne()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("scale",Vector3.one,"time",time,"easetype",iTween.EaseType.easeInSine));
		state=2;
	}
}
