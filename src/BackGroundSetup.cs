/*
 * Fades the child sliced sprite in while targerCamera is enabled and out while it is not, keeping
 * the sprite's starting RGB and changing only alpha.
 */
using UnityEngine;

public class BackGroundSetup : MonoBehaviour {

    public tk2dUICamera targerCamera;
    tk2dSlicedSprite sprite;

    float op ;
    Color startColor;
	// Use this for initialization
	
    void Awake()
    {
        sprite = this.GetComponentInChildren<tk2dSlicedSprite>();
        startColor = sprite.color;
    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (targerCamera.enabled)
        {
            // Moves alpha at 3 units per second, so a full fade takes about a third of a second,
            // and op is clamped to the 0..1 range.
            op += 3 * Time.deltaTime;

            if (op >= 1)
            {
                op = 1;
            }

        }
        else
        {
            op -= 3 * Time.deltaTime;
            if (op <= 0)
            {
                op = 0;
            }
        }
        Color myColor = new Color(startColor.r, startColor.g, startColor.b, op);
        sprite.color = myColor;
	}
}
