using UnityEngine;

public class VideoEditor : MonoBehaviour {

	private GameObject info;
	private GroupScaleTo scaleTo;
	private BatteryInfoSwitch infoSwitch;

	void Awake () {
		// Needs an object named Infos, or GetComponent on the null result throws.
		info = GameObject.Find("Infos");
		scaleTo = info.GetComponent<GroupScaleTo>();
		infoSwitch = info.GetComponent<BatteryInfoSwitch>();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
