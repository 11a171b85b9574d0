/*
 * Options panel: OptionClick slides the group between its starting height and y = 0, AudioClick
 * maps the toggle onto the global AudioListener pause, and GameCenterClick opens the leaderboard.
 */
using UnityEngine;

public class Option : MonoBehaviour {

	public GameObject groupTransform;
	private float startPosY;
	public tk2dUIToggleButton toggleButton;

	public string[] prodects;
	public AdManager adManager;

	void Awake () {

	}

	// Use this for initialization
	void Start () {
		// Records the resting height that OptionClick slides the group back to.
		startPosY = groupTransform.transform.position.y;
		// Turns the toggle off when audio is already paused, for example by an earlier AudioClick.
		if(AudioListener.pause == true){
			toggleButton.IsOn = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OptionClick () {
		// This is an exact float compare, so a group caught mid-tween counts as away from 0 and is
		// sent to 0.
		if(groupTransform.transform.position.y == 0){
			iTween.MoveTo(groupTransform, iTween.Hash("y",startPosY,"time",0.2f,"easetype",iTween.EaseType.easeInSine));
		}else{
			iTween.MoveTo(groupTransform, iTween.Hash("y",0,"time",0.2f,"easetype",iTween.EaseType.easeInSine));
		}
	}

	void AudioClick () {
		if(toggleButton.IsOn == true){
			AudioListener.pause = false;
		}else{
			AudioListener.pause = true;
		}
	}

	void GameCenterClick () {
		MyGameCenter.ShowLeaderboard();
	}
}
