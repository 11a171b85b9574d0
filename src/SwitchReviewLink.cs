using UnityEngine;

public class SwitchReviewLink : MonoBehaviour {

	private FreeCoinsSwitch reviewSwitch;
	public string free;
	public string paid;
	public AdManager adManager;

	void Awake () {
		// Null if this object has no FreeCoinsSwitch.
		reviewSwitch = GetComponent<FreeCoinsSwitch>();
	}

	void Start () {
		
	}

	void Update () {
		
	}
}
