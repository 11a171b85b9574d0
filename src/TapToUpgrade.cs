/*
 * Decides once, on load, whether to show an upgrade hint. The object hides itself if PlayerPrefs
 * holds a nonzero value under its own name. It also hides itself if Manager.allScrew is below 5
 * for player index 0 or below 10 for index 1 to 3.
 */
using UnityEngine;

public class TapToUpgrade : MonoBehaviour {

		void Awake ()
		{
			// The key is the object's own name, so each hint keeps its own flag.
			if(PlayerPrefs.GetInt(gameObject.name) ==0)
			{
				if(PlayerManager.players == 0 && Manager.allScrew < 5)
				{
					gameObject.SetActive(false);
				}
				if(PlayerManager.players == 1 && Manager.allScrew < 10)
				{
					gameObject.SetActive(false);
				}
				if(PlayerManager.players == 2 && Manager.allScrew < 10)
				{
					gameObject.SetActive(false);
				}
				if(PlayerManager.players == 3 && Manager.allScrew < 10)
				{
					gameObject.SetActive(false);
				}
			}
			else
			{
				gameObject.SetActive(false);
			}
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
