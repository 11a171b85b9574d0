/*
 * Highlights a shop tab: while targer is active, the child text turns yellowColor on the
 * "Ground01" sprite, otherwise whiteColor on "GroundGreen". It is checked every frame, so it
 * follows whatever toggles targer.
 */
using UnityEngine;

public class ShopButtonColorSwitch : MonoBehaviour {

		public Color yellowColor;
		public Color whiteColor;
		public GameObject targer;
		private tk2dSlicedSprite sprite;
		private tk2dTextMesh text;

		void Awake ()
		{
			sprite = GetComponentInChildren<tk2dSlicedSprite>();
			text = GetComponentInChildren<tk2dTextMesh>();
		}
	
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
			if(targer.activeSelf)
			{
				text.color = yellowColor;
				sprite.SetSprite("Ground01");
			}
			else
			{
				text.color = whiteColor;
				sprite.SetSprite("GroundGreen");
			}
		}
}
