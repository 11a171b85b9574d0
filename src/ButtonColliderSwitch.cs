using UnityEngine;

public class ButtonColliderSwitch : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Clickable only at power 1 or below, matching the other power-gated buttons.
        if (Manager.power <= 1)
        {
            this.collider.enabled = true;
        }
        else
        {
            this.collider.enabled = false;
        }
	}
}
