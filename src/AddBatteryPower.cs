/*
 * Runs a battery refill cycle and draws the power fill bar each frame. When Manager.power is at or
 * below 1, it starts a minutes:seconds countdown in timeText and then raises power to 100. The
 * start time is saved in PlayerPrefs under keys named like the fields, and key "test" stays 1
 * while a countdown is pending, so Awake can resume or finish the wait after a restart. The state
 * field drives Update: 0 arms the countdown, 1 counts down and 2 refills. Battery() skips the wait
 * by using one stored battery.
 */
using UnityEngine;

public class AddBatteryPower : MonoBehaviour {

    tk2dClippedSprite slider;
    /// <summary>
    /// 0 means waiting to arm, 1 means counting down and 2 means refilling. State() reads it every
    /// frame.
    /// </summary>
    public int state;

    //time
    public float s;
    public float m;
    public int second;
    public int minute;
    public int hour;
    public int day;
    public int mouth;
    public int year;
    public GameObject timeText;
    tk2dTextMesh s_timeText;
    /// <summary>
    /// Countdown length in minutes; m is set from it when a new cycle starts.
    /// </summary>
    public float targerTime;

    GameObject powerEditor;
    GroupScaleTo s_powerEditor;

    GameObject infos;
    GroupScaleTo infoScale;
    public BatteryInfoSwitch infoSwitch;

    GameObject uiManager;
    UIManager s_uiManager;

    void Awake()
    {
        powerEditor = GameObject.Find("PowerEditor");
        s_powerEditor = powerEditor.GetComponent<GroupScaleTo>();
  
        infos = GameObject.Find("Infos");
        infoScale = infos.GetComponent<GroupScaleTo>();

        uiManager = GameObject.Find("UIManager");
        s_uiManager = uiManager.GetComponent<UIManager>();

        slider = this.GetComponentInChildren<tk2dClippedSprite>();
        s_timeText = timeText.GetComponent<tk2dTextMesh>();

        if (Manager.power <= 1)
        {
            state = 0;

            if (PlayerPrefs.GetInt("test") == 1)
            {
                second = PlayerPrefs.GetInt("second");
                minute = PlayerPrefs.GetInt("minute");
                hour = PlayerPrefs.GetInt("hour");
                day = PlayerPrefs.GetInt("day");
                mouth = PlayerPrefs.GetInt("mouth");
                year = PlayerPrefs.GetInt("year");

                int mySecond = System.DateTime.Now.Second;
                int myMinute = System.DateTime.Now.Minute;
                int myHour = System.DateTime.Now.Hour;
                int myDay = System.DateTime.Now.Day;
                int myMouth = System.DateTime.Now.Month;
                int myYear = System.DateTime.Now.Year;

                // A later year, month or day ends the wait at once and goes straight to refilling.
                if (myYear > year)
                {
                    state = 2;

                }else if (myMouth > mouth)
                {
                    state = 2;

                }else if (myDay > day)
                {
                    state = 2;

                }else if (myHour - hour == 1)
                {
                    
                    // The saved time was in the previous hour, so elapsed minutes are 60 - minute
                    // + myMinute. For example, saved 50 and now 10 gives 20, so with targerTime 30
                    // the countdown resumes at 10. The state stays 0, so None() moves to 1 without
                    // overwriting the saved time.
                    m = targerTime - (60 - minute + myMinute);
                }
                else if (myHour == hour)
                {
                    
                    // Same hour, so elapsed minutes are myMinute - minute. A gap of two or more
                    // hours on the same day leaves m unchanged.
                    m = targerTime - (myMinute - minute);
                }
            }
        }

    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        // Power as a fraction of 100 for the clip width; for example, power 50 shows the left half
        // of the slider.
        float value = Manager.power / 100;

        slider.ClipRect = new Rect(0, 0, value, 1);

        State();
	}

    void State()
    {
        switch (state)
        {
            case 0: None();
                break;
            case 1: SetUpTimes();
                break;
            case 2: AddPower();
                break;
        }
    }

    void None()
    {
        if (Manager.power <= 1)
        {
            // Only a fresh cycle records the start time; when "test" is already 1, the values
            // loaded in Awake are kept.
            if (PlayerPrefs.GetInt("test") == 0)
            {
                s = 0;
                m = targerTime;

                second = System.DateTime.Now.Second;
                minute = System.DateTime.Now.Minute;
                hour = System.DateTime.Now.Hour;
                day = System.DateTime.Now.Day;
                mouth = System.DateTime.Now.Month;
                year = System.DateTime.Now.Year;

                PlayerPrefs.SetInt("second", second);
                PlayerPrefs.SetInt("minute", minute);
                PlayerPrefs.SetInt("hour", hour);
                PlayerPrefs.SetInt("day", day);
                PlayerPrefs.SetInt("mouth", mouth);
                PlayerPrefs.SetInt("year", year);

                Debug.Log("year:" + year + "mouth:" + mouth + "day:" + day + "hour:" + hour + "minute:" + minute);

                PlayerPrefs.SetInt("test", 1);
            }

            // The countdown starts in this same call; while power is above 1 the state stays 0 and
            // the timer stays hidden.
            state = 1;
            
            
        }

        timeText.SetActive(false);

    }

    void SetUpTimes()
    {
        timeText.SetActive(true);
        // With s at 0, the first frame takes one minute off m and sets s to 60; for example,
        // targerTime 5 first shows 04:60.
        s -= Time.deltaTime;

        if (s <= 0)
        {
            m -= 1;
            s = 60;
        }

        s_timeText.text = m.ToString("00") + ":" + s.ToString("00");

        // The countdown ends after it passes 00:00, once m reaches -1.
        if (m <= -1)
        {
            state = 2;
        }

    }

    void AddPower()
    {
        timeText.SetActive(false);
        // Refills at 200 per second, so going from 0 to 100 takes about half a second.
        Manager.power += 200 * Time.deltaTime;

        if (Manager.power >= 100)
        {
            // Clearing "test" makes the next low-power cycle record a new start time instead of
            // resuming this one.
            PlayerPrefs.SetInt("test", 0);
            state = 0;
            Manager.power = 100;
            Manager.SavePower();
        }
    }

    void Battery()
    {
        // Uses one stored battery to skip the countdown and refill at once, then closes the power
        // editor. With none left, it opens the info panel on camera 3 with the no-more-battery
        // message. Setting isCamera02 makes that panel return to camera 2 when it is closed.
        int battery = PlayerPrefs.GetInt("battery");

        if (battery > 0)
        {
            state = 2;
            battery -= 1;
            PlayerPrefs.SetInt("battery", battery);
            Manager.battery = battery;
            s_powerEditor.SetActiveFalse();
        }
        else
        {
            infoScale.SetActiveTrue();
            s_uiManager.SetCamera(3);
            infoScale.isCamera02 = true;
            infoSwitch._type = BatteryInfoSwitch.type.noMoreBattery;
        }
    }


}
