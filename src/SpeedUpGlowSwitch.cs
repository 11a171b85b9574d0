using UnityEngine;
using PathologicalGames;

public class SpeedUpGlowSwitch : MonoBehaviour 
{
	public GameObject group01;
	
	private void Awake()
	{
		group01.SetActive(false);
	}
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// The glow shows only while speedUp is above 1.
		if (SkillManager.speedUp <= 1f)
		{
			group01.SetActive(false);
		}
		else
		{
			group01.SetActive(true);
		}
	}
}
