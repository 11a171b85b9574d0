/*
 * Fills up to five rating stars one by one. Each frame, Type reads the current level for _type,
 * from SkillManager for skills (scoreLevelMax minus 1 for score) or from the PlayerPrefs
 * "smallPlayerNNLevel" keys. StarCount is a small state machine: in state n it waits while
 * starCount exceeds n and adds up time, and after 0.3 seconds scales star n+1 to full size, resets
 * the timer and moves on. Stars are only added, so a level that falls leaves shown stars in place.
 * A sound plays with a star only when Manager.isClick is set, and the flag is then cleared.
 */
using UnityEngine;

public class StarsSetUp : MonoBehaviour {

		public type _type;

		public enum type
		{
				speedUp, 
				magnet, 
				superBullet, 
				scoreLevel,
				smallPlayer01,
				smallPlayer02,
				smallPlayer03,
				smallPlayer04,
				smallPlayer05,
				smallPlayer06,
				smallPlayer07
			
			
		}

		private int starCount;
		/// <summary>
		/// Number of stars already shown, 0 to 5, which is also the index of the next star to show.
		/// </summary>
		private int state;
		/// <summary>
		/// Seconds waited toward the next star, reset to 0 each time one appears.
		/// </summary>
		private float time;
		public GameObject star01;
		public GameObject star02;
		public GameObject star03;
		public GameObject star04;
		public GameObject star05;
	
		void Start ()
		{
	
		}
		
		void Update ()
		{
				Type ();
				StarCount ();
		}

		void Type ()
		{
				switch (_type) {
				case type.speedUp:
						starCount = SkillManager.speedUpLevel;
						break;
				case type.magnet:
						starCount = SkillManager.magnetLevel;
						break;
				case type.superBullet:
						starCount = SkillManager.superBulletLevel;
						break;
				case type.scoreLevel:
						starCount = SkillManager.scoreLevelMax - 1;
						break;
				case type.smallPlayer01:
						starCount = PlayerPrefs.GetInt ("smallPlayer01Level");
						break;
				case type.smallPlayer02:
						starCount = PlayerPrefs.GetInt ("smallPlayer02Level");
						break;
				case type.smallPlayer03:
						starCount = PlayerPrefs.GetInt ("smallPlayer03Level");
						break;
				case type.smallPlayer04:
						starCount = PlayerPrefs.GetInt ("smallPlayer04Level");
						break;
				case type.smallPlayer05:
						starCount = PlayerPrefs.GetInt ("smallPlayer05Level");
						break;
				case type.smallPlayer06:
						starCount = PlayerPrefs.GetInt ("smallPlayer06Level");
						break;
				case type.smallPlayer07:
						starCount = PlayerPrefs.GetInt ("smallPlayer07Level");
						break;
				}
		}

		void StarCount ()
		{
				switch (state) {
				case 0:

						// Level 3 walks states 0, 1, 2 and 3 about 0.3 s apart, then stays in
						// state 3 until the level rises.
						if (starCount > 0) {
								time += Time.deltaTime;
				
								if (time > 0.3f) {
										iTween.ScaleTo (star01, iTween.Hash ("scale", Vector3.one, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
										time = 0;
										state = 1;

					// The first star to appear after a click consumes the flag, so one click gives
					// one sound.
					if(Manager.isClick)
					{
						audio.Play();
						Manager.isClick = false;
					}
								}
						}
						break;

				case 1:
						if (starCount > 1) {
								time += Time.deltaTime;
				
								if (time > 0.3f) {
										iTween.ScaleTo (star02, iTween.Hash ("scale", Vector3.one, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
										time = 0;
										state = 2;

										if(Manager.isClick)
										{
											audio.Play();
											Manager.isClick = false;
										}
								}
						}
						break;

				case 2:
						if (starCount > 2) {
								time += Time.deltaTime;
				
								if (time > 0.3f) {
										iTween.ScaleTo (star03, iTween.Hash ("scale", Vector3.one, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
										time = 0;
										state = 3;

										if(Manager.isClick)
										{
											audio.Play();
											Manager.isClick = false;
										}
								}
						}
						break;

				case 3:

						if (starCount > 3) {
								time += Time.deltaTime;
				
								if (time > 0.3f) {
										iTween.ScaleTo (star04, iTween.Hash ("scale", Vector3.one, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
										time = 0;
										state = 4;

										if(Manager.isClick)
										{
											audio.Play();
											Manager.isClick = false;
										}
								}
						}
						break;

				case 4:
						if (starCount > 4) {
								time += Time.deltaTime;
				
								if (time > 0.3f) {
										iTween.ScaleTo (star05, iTween.Hash ("scale", Vector3.one, "time", 0.4f, "easetype", iTween.EaseType.easeOutBack));
										time = 0;
										state = 5;

										if(Manager.isClick)
										{
											audio.Play();
											Manager.isClick = false;
										}
								}
						}
						break;

				// All five stars are shown; nothing more to do.
				case 5:
						break;
				}
		}
}
