/*
 * Makes the player trail the object named "MoveController". Each frame it re-targets an iTween
 * MoveUpdate to that object's x and y over targerTime, so the player eases behind the drag-driven
 * controller rather than snapping to it.
 */
using UnityEngine;
/// <summary>
/// Player move to.
/// </summary>
public class PlayerMoveTo : MonoBehaviour 
{
    #region 参数

    public iTween.EaseType easetype;
    public float targerTime;
    private GameObject moveController;
    private Transform controllerTransform;
	
	#endregion

	#region 函数

	private void Awake()
	{
		moveController = GameObject.Find("MoveController");
		controllerTransform = moveController.transform;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 controllerPos = controllerTransform.position;
		float posX = controllerPos.x;
		float posY = controllerPos.y;

		iTween.MoveUpdate(gameObject, 
		                  iTween.Hash("x", posX,
		            		      "y", posY,
		                          "time", targerTime,
		                          "easetype", easetype));
	}
	#endregion 
}
