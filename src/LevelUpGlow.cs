/*
 * Plays the child glow animation and this object's sound when PlayerManager.isLevelUp is raised,
 * then clears the flag so it fires once per raise.
 */
using UnityEngine;

public class LevelUpGlow : MonoBehaviour {

		private tk2dSpriteAnimator ani;

		void Awake ()
		{
			ani = GetComponentInChildren<tk2dSpriteAnimator>();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update () {
			if(PlayerManager.isLevelUp == true)
			{
				ani.Play();
				audio.Play();
				PlayerManager.isLevelUp = false;
			}
		}
}
