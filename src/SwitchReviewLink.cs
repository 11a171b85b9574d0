using UnityEngine;

public class SwitchReviewLink : MonoBehaviour {

	private FreeCoinsButtonSwitch reviewSwitch;
	public string free;
	public string paid;
	public AdManager adManager;

	void Awake () {
		// Null if this object has no FreeCoinsButtonSwitch.
		reviewSwitch = GetComponent<FreeCoinsButtonSwitch>();
	}

	void Start () {
		
	}

	void Update () {
		
	}
}
