/*
 * Once Manager.distance reaches the target, slides the object to y 0 showing the target as text.
 * It waits four seconds, slides back and doubles the target, so 500 is followed by 1000, then
 * 2000.
 */
using UnityEngine;

public class Mi : MonoBehaviour {

	public tk2dTextMesh text;

	private int state;
	public float targerDistance;

	private float startPosY;
	private float time;
	void Awake()
	{
		startPosY = transform.position.y;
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
			None ();
			break;
		case 1:
			WaitBack();
			break;
		}

	}
	void None()
	{
		if (Manager.distance >= targerDistance) {
			state = 1;
			iTween.MoveTo (gameObject, iTween.Hash ("y", 0, "time", 0.6f, "easetype", iTween.EaseType.easeOutBack));
			text.text = targerDistance.ToString ();
			

		}

	}
	void WaitBack()
	{
		time += Time.deltaTime;
		if (time > 4) {
			iTween.MoveTo (gameObject, iTween.Hash ("y", startPosY, "time", 0.6f, "easetype", iTween.EaseType.easeInBack));
			state=0;
			time=0;
			targerDistance+=targerDistance;
		}
	}
}
