using UnityEngine;

public class GetCoinsButtonSwitch : MonoBehaviour {

	public Transform getCoins;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Clickable only while the getCoins panel is scaled down to zero or below.
		if(getCoins.localScale.x <= 0){
			gameObject.collider.enabled = true;
		}else{
			gameObject.collider.enabled = false;
		}
	}
}
