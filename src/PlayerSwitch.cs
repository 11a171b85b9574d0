/*
 * At Awake, activates only the one of the four player models whose index 0–3 equals
 * PlayerManager.players and hides the rest. Any other value hides all four. This runs once, so
 * later changes to players do not affect this object.
 */
using UnityEngine;

public class PlayerSwitch : MonoBehaviour 
{
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;

	private void Awake()
	{
		int player = PlayerManager.players;
		
		if (player == 0)
		{
			player01.SetActive(true);
		}
		else
		{
			player01.SetActive(false);
		}
		
		if (player == 1)
		{
			player02.SetActive(true);
		}
		else
		{
			player02.SetActive(false);
		}
		
		if (player == 2)
		{
			player03.SetActive(true);
		}
		else
		{
			player03.SetActive(false);
		}
		
		if (player == 3)
		{
			player04.SetActive(true);
		}
		else
		{
			player04.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
