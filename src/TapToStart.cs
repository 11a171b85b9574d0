/*
 * Pulses the start prompt by ping-pong scaling; Click starts loading either the menu or a level.
 */
using UnityEngine;

public class TapToStart : MonoBehaviour {

	public iTween.EaseType easeType;
	public float targerSize;
	public float targerTime;
	public LoadingCamera loading;

	// Use this for initialization
	void Start () {
		Vector3 scale = new Vector3(targerSize,targerSize,1);
		iTween.ScaleTo(gameObject,iTween.Hash("scale",scale,"time",targerTime,"easetype",easeType,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Click () {
		// A power of 1 or less sends the player to the menu instead of a level.
		if(Manager.power <= 1){
			loading.StartLoading();
			loading._type = LoadingCamera.type.loadMenu;
		}else{
			loading.StartLoading();
			loading._type = LoadingCamera.type.loadLevel;
			// Players index n checks the key player0(n+1). For example, players 2 with player03
			// still 0 resets the saved "players" to 0.
			if(PlayerManager.players == 1 && PlayerPrefs.GetInt("player02") == 0){
				PlayerPrefs.SetInt("players",0);
			}
			if(PlayerManager.players == 2 && PlayerPrefs.GetInt("player03") == 0){
				PlayerPrefs.SetInt("players",0);
			}
			if(PlayerManager.players == 3 && PlayerPrefs.GetInt("player04") == 0){
				PlayerPrefs.SetInt("players",0);
			}
		}
	}

	void UpgradeButton(){
		loading.StartLoading();
		loading._type = LoadingCamera.type.loadMenu;
	}
}
