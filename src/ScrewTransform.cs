/*
 * Waits until ScrewManager's selected screw equals this object's number, then moves to the target
 * and reparents under it. After 0.3 seconds it scales to targerSize and plays its audio. State 2
 * has no case, so the sequence runs once.
 */
using UnityEngine;

public class ScrewTransform : MonoBehaviour {

	public Transform targer;
	public int targerScrew;

	private int state;

	private Transform myTransform;
	private float time;

	public float targerSize;
	void Awake()
	{
		myTransform = transform;
	}
	void Start () {
	
	}
	void Update () {
		State();
	}
	void State()
	{
		switch (state) {
		case 0:
			MoveToTarger();
			break;
		case 1:
			ScaleToTarger();
			break;
		}
	}
	void MoveToTarger()
	{
		if (targerScrew == ScrewManager.targerScrew) {
			float x=targer.position.x;
			float y=targer.position.y;
			iTween.MoveTo(gameObject,iTween.Hash("x",x,"y",y,"time",0.3f,"easetype",iTween.EaseType.easeInBack));


			myTransform.parent = targer;

			state = 1;
		}
	}
	void ScaleToTarger()
	{
		time+=Time.deltaTime;
		// 0.3 seconds equals the move's duration, so scaling starts once the object has arrived.
		if(time>0.3f){
			Vector3 to =new Vector3(targerSize, targerSize,1);
			iTween.ScaleTo(gameObject, iTween.Hash("scale",to, "time",0.5f, "easetype",iTween.EaseType.easeInBack));

			time=0;
			audio.Play();
			state = 2;
		}
	}
}
