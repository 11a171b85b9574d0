/*
 * Makes a pulsing add-battery button that is shown and clickable only while Manager.power is at or
 * below 1, and hidden and unclickable otherwise.
 */
using UnityEngine;

public class AddBatteryButtonSwitch : MonoBehaviour {

    public GameObject sprite;

	// Use this for initialization
	void Start () {
        // Ping-pongs the scale between its starting scale and one, taking 0.5 seconds each way,
        // for as long as the object lives.
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "looptype", iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {

        if (Manager.power <= 1)
        {
            this.collider.enabled = true;
            sprite.SetActive(true);
        }
        else
        {
            this.collider.enabled = false;
            sprite.SetActive(false);
        }
	}
}
