/*
 * Shows the level of the currently selected player. Each frame it reads the level for
 * PlayerManager.players, where 0 to 3 map to player01 to player04. It stretches a tiled sprite to
 * 13 units per level at a fixed height of 42 and prints the level as two digits. Any other players
 * value leaves the bar and text as they were.
 */
using UnityEngine;

public class LevelPoint : MonoBehaviour {

		public GameObject levelPoints;
		public GameObject levelCount;

		private tk2dTiledSprite sprite;
		private tk2dTextMesh text;

		// Use this for initialization
		void Awake () {
			sprite = levelPoints.GetComponent<tk2dTiledSprite>();
			text = levelCount.GetComponent<tk2dTextMesh>();
		}

		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update () {
			int players = PlayerManager.players;

			if(players == 0)
			{
				int player01Level =  PlayerManager.player01Level;
				// Level 7 gives a width of 91, and ToString("00") shows it as "07".
				float dimension = player01Level * 13;
				Vector2 dimensions = new Vector2(dimension,42);
				sprite.dimensions = dimensions;
				text.text = player01Level.ToString("00");
			}
			if(players == 1)
			{
				int player02Level =  PlayerManager.player02Level;
				float dimension = player02Level * 13;
				Vector2 dimensions = new Vector2(dimension,42);
				sprite.dimensions = dimensions;
				text.text = player02Level.ToString("00");
			}
			if(players == 2)
			{
				int player03Level =  PlayerManager.player03Level;
				float dimension = player03Level * 13;
				Vector2 dimensions = new Vector2(dimension,42);
				sprite.dimensions = dimensions;
				text.text = player03Level.ToString("00");
			}
			if(players == 3)
			{
				int player04Level =  PlayerManager.player04Level;
				float dimension = player04Level * 13;
				Vector2 dimensions = new Vector2(dimension,42);
				sprite.dimensions = dimensions;
				text.text = player04Level.ToString("00");
			}
		}
}
