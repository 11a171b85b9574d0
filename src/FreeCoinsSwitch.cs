/*
 * Keeps this object hidden for its first three Awakes, counted in PlayerPrefs under its name.
 */
using UnityEngine;

public class FreeCoinsSwitch : MonoBehaviour {

	void Awake () {
		if(PlayerPrefs.GetInt(gameObject.name) < 3){
			gameObject.SetActive(false);
			PlayerPrefs.SetInt(gameObject.name,PlayerPrefs.GetInt(gameObject.name)+1);
		}
	}
	
	void Start () {
	
	}

	void Update () {
	
	}
}
