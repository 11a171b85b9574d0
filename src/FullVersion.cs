/*
 * Shows the attached GroupScaleTo panel on some starts, and opens a store page when clicked.
 */
using UnityEngine;

public class FullVersion : MonoBehaviour {

	private GroupScaleTo scaleTo;
	public AdManager adManager;

	void Awake () {
		scaleTo = GetComponent<GroupScaleTo>();
	}
	// Use this for initialization
	void Start () {
		int rand = Random.Range(0,100);
		// The integer range is 0–99, so only 51–99 pass: 49 chances in 100.
		if(rand > 50){
			scaleTo.SetActiveTrue();
		}
	}

	void FullClick () {
		Application.OpenURL("https://itunes.apple.com/app/idYOUR_APP_ID");
	}
}
