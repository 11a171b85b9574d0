/*
 * Swaps the unlock and upgrade labels and buttons each frame from PlayerPrefs. A value of 0 under
 * name means locked; otherwise the upgrade side shows, and its button hides once levelName reaches
 * 5.
 */
using UnityEngine;

public class SmallPlayerTextSwitch : MonoBehaviour {

	public GameObject unlock;
	public GameObject upgrade;
	public string name;
	public string levelName;
	public GameObject unlockButton;
	public GameObject upgradeButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt(name) == 0){
			unlock.SetActive(true);
			upgrade.SetActive(false);

			unlockButton.SetActive(true);
			upgradeButton.SetActive(false);
		}else{
			// A level of 5 or more is treated as the cap.
			if(PlayerPrefs.GetInt(levelName) >= 5){
				upgradeButton.SetActive(false);
			}else{
				upgradeButton.SetActive(true);
			}
		
			upgrade.SetActive(true);
			unlock.SetActive(false);
			unlockButton.SetActive(false);
		}
	}
}
