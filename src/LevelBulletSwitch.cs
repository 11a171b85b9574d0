/*
 * Shows the bullet sprite for the selected player's current level, refreshed every frame from
 * PlayerManager.
 */
using UnityEngine;

public class LevelBulletSwitch : MonoBehaviour {

    tk2dSprite sprite;

    void Awake()
    {
        sprite = this.GetComponent<tk2dSprite>();
    }
	// Use this for initialization
    
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        int myPlayer = PlayerManager.players;

        if (myPlayer == 0)
        {
            // Formats the level as two digits, so level 3 gives BulletLevel03. Players 0 and 1 use
            // BulletLevel names, players 2 and 3 use Bullet02Level names, and any other index
            // leaves the sprite unchanged.
            string myLevel = PlayerManager.player01Level.ToString("00");
            string name = "BulletLevel" + myLevel;
            sprite.SetSprite(name);
        }

        if (myPlayer == 1)
        {
            string myLevel = PlayerManager.player02Level.ToString("00");
            string name = "BulletLevel" + myLevel;
            sprite.SetSprite(name);
        }

        if (myPlayer == 2)
        {
            string myLevel = PlayerManager.player03Level.ToString("00");
            string name = "Bullet02Level" + myLevel;
            sprite.SetSprite(name);
        }

        if (myPlayer == 3)
        {
            string myLevel = PlayerManager.player04Level.ToString("00");
            string name = "Bullet02Level" + myLevel;
            sprite.SetSprite(name);
        }
	}
}
