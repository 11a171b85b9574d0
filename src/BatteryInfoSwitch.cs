/*
 * Acts as an info panel with three messages, showing the one that matches _type each frame. Other
 * scripts set _type before or after opening the panel. On start it opens itself with the low-power
 * message when power is at or below 1.
 */
using UnityEngine;

public class BatteryInfoSwitch : MonoBehaviour {

    public enum type
    {
        lowPower,
        noMoreBattery,
        videoNotReady,
    }

    public type _type;

    public GameObject lowPower;
    public GameObject noMoreBattery;
    public GameObject videoNotReady;

    GameObject uiManager;
    UIManager s_uiManager;

    GroupScaleTo scaleTo;


    void Awake()
    {
        uiManager = GameObject.Find("UIManager");
        s_uiManager = uiManager.GetComponent<UIManager>();

        scaleTo = this.GetComponent<GroupScaleTo>();
    }

	// Use this for initialization
	void Start () {

        // lowBatterTimes counts these automatic openings in PlayerPrefs, so this happens on at
        // most two starts. isSetCamera03 makes GroupScaleTo switch to camera 3 when the panel
        // opens.
        if (Manager.power <= 1 && PlayerPrefs.GetInt("lowBatterTimes") < 2)
        {
            PlayerPrefs.SetInt("lowBatterTimes", PlayerPrefs.GetInt("lowBatterTimes") + 1);
            scaleTo.isSetCamera03 = true;
            scaleTo.SetActiveTrue();
            _type = type.lowPower;
        }

	}
	
	// Update is called once per frame
	void Update () {

        // Exactly one child message is active for each of the three types.
        switch (_type)
        {
            case type.lowPower:
                lowPower.SetActive(true);
                noMoreBattery.SetActive(false);
                videoNotReady.SetActive(false);
                break;
            case type.noMoreBattery:
                lowPower.SetActive(false);
                noMoreBattery.SetActive(true);
                videoNotReady.SetActive(false);
                break;
            case type.videoNotReady:
                lowPower.SetActive(false);
                noMoreBattery.SetActive(false);
                videoNotReady.SetActive(true);
                break;
        }
	}

}
