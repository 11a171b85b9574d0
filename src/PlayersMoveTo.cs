/*
 * Scrolls the player strip and a marker to the selected player. Each frame, iTween.MoveUpdate
 * eases this object's x toward 0, -40, -80 or -120 for player index 0 to 3, a 40-unit step per
 * player. It also eases targer's x toward the matching dot, both over targerTime. Because
 * MoveUpdate is called every frame, the motion retargets at once when the selection changes; other
 * players values leave both where they are.
 */
using UnityEngine;

public class PlayersMoveTo : MonoBehaviour {

		public float targerTime;
		public GameObject targer;

		public Transform dot01;
		public Transform dot02;
		public Transform dot03;
		public Transform dot04;

		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {
	
			int players = PlayerManager.players;

			if(players == 0)
			{
				iTween.MoveUpdate(gameObject, iTween.Hash ("x", 0, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	

				// The dot's position is read each frame, so a dot that moves is followed.
				float targerX = dot01.position.x;
				iTween.MoveUpdate(targer, iTween.Hash ("x", targerX, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	
			}

			if(players == 1)
			{
				iTween.MoveUpdate(gameObject, iTween.Hash ("x", -40, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	

				float targerX = dot02.position.x;
				iTween.MoveUpdate(targer, iTween.Hash ("x", targerX, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	
			}

			if(players == 2)
			{
				iTween.MoveUpdate(gameObject, iTween.Hash ("x", -80, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	

				float targerX = dot03.position.x;
				iTween.MoveUpdate(targer, iTween.Hash ("x", targerX, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	
			}

			if(players == 3)
			{
				iTween.MoveUpdate(gameObject, iTween.Hash ("x", -120, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	

				float targerX = dot04.position.x;
				iTween.MoveUpdate(targer, iTween.Hash ("x", targerX, "time", targerTime,"easetype", iTween.EaseType.easeInSine));	
			}
		}
}
