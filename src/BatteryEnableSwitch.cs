using UnityEngine;

/// <summary>
/// Carries an AdManager reference assigned in the inspector.
/// </summary>
public class BatteryEnableSwitch : MonoBehaviour {

	public AdManager adManager;



	// Use this for initialization
	void Awake () {





	}

	void Start(){

	}

	void Update(){
	
	}
}
