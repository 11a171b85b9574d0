/*
 * Each frame, shows either the restart object or the low-power object depending on whether power
 * is above 1, and swaps the sprite to match.
 */
using UnityEngine;

public class RestarButtonSwitch : MonoBehaviour {

	public tk2dSprite sprite;

	public GameObject restart;
	public GameObject lowPower;
	void Awake () {
	
	}
	void Start () {
	
	}
	
	void Update () {
		if (Manager.power <= 1) {
			sprite.SetSprite ("X");
			restart.SetActive(false);
			lowPower.SetActive(true);
		} else {
			sprite.SetSprite ("Restart");
			restart.SetActive(true);
			lowPower.SetActive(false);
		}
	}
}
