/*
 * Runs the static managers' setup in Awake and stores the screen's top-right corner in world units
 * as PlayerManager.limitPos. It then resets per-run state and records a font choice from the
 * system language. Update has key shortcuts that wipe saved prefs, add 10000 coins and screws, or
 * set power to 1.
 */
using UnityEngine;

public class Initialize : MonoBehaviour {

	private GameObject mainCamera;
	private Camera s_mainCamera;

	public bool isReloadStart;
	void Awake()
	{
		// InitializePower must run before ReStartSetup, because ReStartSetup ends by saving
		// Manager.power to prefs.
		SkillManager.InitializeSkill ();
		Manager.InitializePower ();
		PlayerManager.playerManagerInit ();
		SmallPlayerManager.SmallPlayerInit ();
		mainCamera = GameObject.Find ("Main Camera");
		s_mainCamera = mainCamera.GetComponent<Camera> ();
		GetLimitPos ();

		ReStartSetup ();
		if (Application.systemLanguage == SystemLanguage.Chinese) {
			PlayerPrefs.SetInt("font",1);
		}else{
			PlayerPrefs.SetInt("font",0);
		}


	}
	void Start () {
		Application.targetFrameRate = 60;
	}
	void Update () {
		if (Input.GetKeyDown ("c")) {
			PlayerPrefs.DeleteAll();
		}
		if (Input.GetKeyDown ("m")) {
			Manager.SaveCoins (10000, 0);
			Manager.SaveScrew (10000, 0);
		}
		if (Input.GetKeyDown ("t")) {
			Manager.power=1;
			PlayerPrefs.SetFloat("power",Manager.power);
		}

	}
	void GetLimitPos()
	{
		Vector3 wantPos = new Vector3 (Screen.width, Screen.height, 0);
		Vector3 limitPos3 = s_mainCamera.ScreenToWorldPoint (wantPos);
		PlayerManager.limitPos =new Vector2(limitPos3.x,limitPos3.y);
		Debug.Log ("LimitPos:" + PlayerManager.limitPos);
	}
	void ReStartSetup()
	{
		Time.timeScale = 1;
		Manager.RestartSetUp ();
		ResultManager.RestartSetUp ();
		SkillManager.RestartSetup ();
		ScrewManager.RestartSetUp ();
		Manager.SavePower ();
	}
}
