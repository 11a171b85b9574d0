/*
 * Drives ads by scene name on wake: the Start scene shows the game-start interstitial once
 * (Manager.isShowed blocks repeats), Menu shows a banner, Level01 closes it, and quitting shows
 * the exit interstitial.
 */
using UnityEngine;

public class AdManager : MonoBehaviour {
	void Awake(){

			if (Application.loadedLevelName == "Start" && Manager.isShowed == 0) {
			Adunion4Unity.Instance.showInterstitialAd("gamestart");
			Manager.isShowed = 1;

		    }
		if(Application.loadedLevelName == "Menu"){
				//调用Unity以外部猜对方法展示banner广告
				
				int param = 7;
				
				Adunion4Unity.Instance.showBannerAd(param);
		}

		if(Application.loadedLevelName == "Level01"){

			Adunion4Unity.Instance.closeBannerAd();
		}
	}
	void OnApplicationQuit(){
		Adunion4Unity.Instance.showInterstitialAd("gameexit");
	}
}
