/*
 * Switches the start button every frame between its low-power look, with a red sprite and the
 * lowPower label, and its normal look. It uses the same threshold of power at or below 1 as the
 * other menu scripts.
 */
using UnityEngine;

public class StartButtonSwitch : MonoBehaviour {

    public GameObject letUsGo;
    public GameObject lowPower;
    public GameObject button;
    tk2dSlicedSprite sprite;

    void Awake()
    {
        sprite = button.GetComponent<tk2dSlicedSprite>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Manager.power <= 1)
        {
            lowPower.SetActive(true);
            letUsGo.SetActive(false);
            sprite.SetSprite("ButtonRed");
        }
        else
        {
            lowPower.SetActive(false);
            letUsGo.SetActive(true);
            sprite.SetSprite("Button");
        }
	}
}
