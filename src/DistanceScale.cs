/*
 * Pulses this object's scale to 1.1 each time the sibling GameCount's distance reaches the next
 * threshold, raising the manager's distance level, then eases back to normal size after two
 * seconds.
 */
using UnityEngine;

public class DistanceScale : MonoBehaviour {

	public int state;
	public float targerDistance;
	private GameCount distance;
	public iTween.EaseType easeType;
	private float time;

	private float addDistance;

	void Awake () 
	{
		distance = GetComponent<GameCount> ();
	}
	void Start () 
	{
		// The starting threshold is kept as the step, so targets grow linearly: with 100 the
		// pulses occur at 100, 200, 300.
		addDistance = targerDistance;
	}
	void Update () 
	{
		State ();
	}
	void State()
	{
		switch (state) {
		case 0:
			None();
			break;
		case 1:
			WaitForReturn();
			break;
		}
	}

	void None()
	{
		if (distance.count >= targerDistance) {
			Vector3 scale =new Vector3(1.1f,1.1f,1);
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",scale, "time", 0.25f, "easetype",easeType));
			targerDistance+=addDistance;
			Manager.AddDistanceLevel();
			state=1;
		}
	}
	void WaitForReturn()
	{
		time += Time.deltaTime;
		if (time > 2) {
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",Vector3.one, "time", 0.25f, "easetype",easeType));
			time = 0;
			state = 0;
		}
	}


}
