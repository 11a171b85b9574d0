/*
 * Shows a sprite chosen by a saved level. Each frame it reads the PlayerPrefs int under levelName
 * and sets the child sprite to this object's name plus that level in two digits, so an object
 * named "Bullet" at level 4 shows "Bullet04". A missing key reads as 0.
 */
using UnityEngine;

public class SmallPlayerBulletSwitch : MonoBehaviour {

		public string levelName;
		private tk2dSprite sprite;

		void Awake ()
		{
				sprite = GetComponentInChildren<tk2dSprite>();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update () {
				SpriteSwitch ();
		}

		void SpriteSwitch ()
		{
				int level = PlayerPrefs.GetInt (levelName);
				string name = gameObject.name + level.ToString ("00");
				sprite.SetSprite (name);
		}
}
