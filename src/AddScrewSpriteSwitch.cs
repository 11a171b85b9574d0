/*
 * Each frame this shows only the screw icon whose number equals ScrewManager.targerScrew. Any
 * value outside 2–4, such as 0 after a restart, hides all three icons.
 */
using UnityEngine;

public class AddScrewSpriteSwitch : MonoBehaviour 
{
	public GameObject screw2;
	public GameObject screw3;
	public GameObject screw4;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (ScrewManager.targerScrew == 2)
		{
			screw2.SetActive(true);
		}
		else
		{
			screw2.SetActive(false);
		}
		
		if (ScrewManager.targerScrew == 3)
		{
			screw3.SetActive(true);
		}
		else
		{
			screw3.SetActive(false);
		}
		
		if (ScrewManager.targerScrew == 4)
		{
			screw4.SetActive(true);
		}
		else
		{
			screw4.SetActive(false);
		}
	}
}
