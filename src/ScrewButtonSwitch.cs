/*
 * Sets up one screw-multiplier purchase button in Start. It shows the price and enables the button
 * with the Button01 look only if Manager.allCoins covers the price; otherwise it uses Button02 and
 * disables the collider. It also publishes the price to ScrewManager for its tier.
 */
using UnityEngine;

public class ScrewButtonSwitch : MonoBehaviour 
{
	public enum type{screw2, screw3, screw4};
	public type _type;
	private tk2dTextMesh text;
	public tk2dSlicedSprite buttonSprite;
	public int targerCoin;

	private void Awake()
	{
		text = GetComponentInChildren<tk2dTextMesh>();
	}
	
	// Use this for initialization
	void Start () 
	{
		text.text = targerCoin.ToString();
		
		if (targerCoin <= Manager.allCoins)
		{
			buttonSprite.SetSprite("Button01");
			collider.enabled = true;
		}
		else
		{
			buttonSprite.SetSprite("Button02");
			collider.enabled = false;
		}
		
		if (_type == type.screw2)
		{
			ScrewManager.screw2Coin = targerCoin;
		}
		
		if (_type == type.screw3)
		{
			ScrewManager.screw3Coin = targerCoin;
		}
		
		if (_type == type.screw4)
		{
			ScrewManager.screw4Coin = targerCoin;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
