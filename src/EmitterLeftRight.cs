/*
 * Keeps this object level with the player on x each frame, shifted by distance toward the side the
 * player is dragged to, using the lean flags that MoveController sets.
 */
using UnityEngine;

public class EmitterLeftRight : MonoBehaviour
{
	public Transform playerTransform;
	public float distance;
	private Transform myTransform;
	
	private void Awake()
	{
		myTransform = transform;
	}
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		if (PlayerManager.isLeft)
		{
			float posX = playerTransform.position.x - distance;
			Vector3 targetPos = new Vector3(posX,
			                           myTransform.position.y,
			                           myTransform.position.z);
			myTransform.position = targetPos;
		}
		
		// This is checked after isLeft, so if both flags were set the right-hand offset would win.
		// With distance 1.5 and player x 2, x becomes 3.5.
		if (PlayerManager.isRight)
		{
			float posX = playerTransform.position.x + distance;
			Vector3 targetPos = new Vector3(posX,
			                           myTransform.position.y,
			                           myTransform.position.z);
			myTransform.position = targetPos;
		}

		if (!PlayerManager.isRight && !PlayerManager.isLeft)
		{
			float posX = playerTransform.position.x;
			Vector3 targetPos = new Vector3(posX,
			                                myTransform.position.y,
			                                myTransform.position.z);
			myTransform.position = targetPos;
		}
	}
}
