/*
 * Once at Start, reads a group number from SmallPlayerManager and activates only the matching one
 * of seven models.
 */
using UnityEngine;

public class SmallPlayerSwitch : MonoBehaviour 
{
	public enum type{left, right}
	public type _type;
	private int player;
	public GameObject player01;
	public GameObject player02;
	public GameObject player03;
	public GameObject player04;
	public GameObject player05;
	public GameObject player06;
	public GameObject player07;

	// Use this for initialization
	void Start () 
	{
		// Left reads group01 and right reads group02, so two instances can show different models
		// on each side.
		switch(_type)
		{
		case type.left:
			player = SmallPlayerManager.group01;
			break;
			
		case type.right:
			player = SmallPlayerManager.group02;
			break;
		}

		// Values run from 1 to 7, not from 0, so a group of 0 or any value outside that range
		// hides all seven.
		if (player == 1)
		{
			player01.SetActive(true);
		}
		else
		{
			player01.SetActive(false);
		}
		
		if (player == 2)
		{
			player02.SetActive(true);
		}
		else
		{
			player02.SetActive(false);
		}
		
		if (player == 3)
		{
			player03.SetActive(true);
		}
		else
		{
			player03.SetActive(false);
		}
		
		if (player == 4)
		{
			player04.SetActive(true);
		}
		else
		{
			player04.SetActive(false);
		}
		
		if (player == 5)
		{
			player05.SetActive(true);
		}
		else
		{
			player05.SetActive(false);
		}
		
		if (player == 6)
		{
			player06.SetActive(true);
		}
		else
		{
			player06.SetActive(false);
		}
		
		if (player == 7)
		{
			player07.SetActive(true);
		}
		else
		{
			player07.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
