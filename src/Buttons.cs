/*
 * Handles button callbacks for restarting, returning to the menu, opening the leaderboard and
 * resetting per-run state. Awake looks up an object named LoadingCamera, so one must exist in the
 * scene before any button fires.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {

	private GameObject loadingCamera;
	private LoadingCamera s_loadingCamera;

	public GroupScaleTo infoScale;
	public UIManager uiManager;
	public AdManager adManager;

	void Awake()
	{
		loadingCamera = GameObject.Find ("LoadingCamera");
		s_loadingCamera = loadingCamera.GetComponent<LoadingCamera> ();
	}
	void Start () {
	
	}
	void Update () {
	
	}
	/// <summary>
	/// At power 1 or less the restart is refused and the info panel and camera 3 are shown instead.
	/// Otherwise time resumes and the loading camera reloads with the restart type.
	/// </summary>
	void Restart()
	{
		if (Manager.power <= 1) {
			infoScale.SetActiveTrue();
			uiManager.SetCamera(3);
			infoScale.isCamera02=true;
		}
		else{
			Time.timeScale = 1;
			s_loadingCamera.StartLoading ();
			s_loadingCamera._type = LoadingCamera.type.restart;
			Manager.RandomChangJing ();
		}
	}
	void UpgradeButton()
	{
		Time.timeScale = 1;
		s_loadingCamera.StartLoading ();
		s_loadingCamera._type = LoadingCamera.type.loadMenu;
		Manager.RandomChangJing ();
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
	void GameCenterClick()
	{
		MyGameCenter.ShowLeaderboard ();
	}
}
