/*
 * Sets lives to 2 at Start. Once lives equal exactly 1, it hides this object and spawns baoZha at
 * its position. A drop straight from 2 to 0 never triggers it.
 */
using UnityEngine;

public class SmallPlayer05 : MonoBehaviour 
{
	public int state;
	public GameObject baoZha;
	private Transform myTransform;
	
	private void Awake()
	{
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () 
	{
		PlayerManager.SetLives(2);
	}
	
	// Update is called once per frame
	void Update () 
	{
		State();
	}
	
	#region 状态函数
	
	private void State()  //状态机
	{
		switch(state)
		{
		case 0:
			
			None();
			
			break;
			
		case 1:
			
			break;
		}
	}
	#endregion
	
	#region 功能函数
	
	private void None()
	{
		if (PlayerManager.lives == 1)
		{
			gameObject.SetActive(false);
			Instantiate(baoZha, myTransform.position, myTransform.rotation);
			state = 1;
		}
		
	}

	#endregion
}
