/*
 * Turns EasyTouch drags into horizontal movement of this object and into the PlayerManager lean
 * flags. Handlers are attached in OnEnable and removed in OnDisable. Drag start and drag both ease
 * x toward the touch point, drag also sets the left/right flags from the swipe and clamps x inside
 * the play area, and drag end clears the flags. PlayerMoveTo makes the player follow this object.
 */
using UnityEngine;
/// <summary>
/// Move controller.
/// </summary>
public class MoveController : MonoBehaviour 
{
    #region 变量

    private Transform myTransform;	

	#endregion
	private void Awake()
	{
		myTransform = transform;
	}
	
	#region 注册EasyTouch事件
	// Subscribe to the EasyTouch events
	void OnEnable()
	{
		EasyTouch.On_DragStart += HandleEasyTouchOn_DragStart;
		EasyTouch.On_Drag += HandleEasyTouchOn_Drag;
		EasyTouch.On_DragEnd += HandleEasyTouchOn_DragEnd;
	}

	void OnDisable()
	{
		EasyTouch.On_DragStart -= HandleEasyTouchOn_DragStart;
		EasyTouch.On_Drag -= HandleEasyTouchOn_Drag;
		EasyTouch.On_DragEnd -= HandleEasyTouchOn_DragEnd;
	}
	
	/// <summary>
	/// Removing a handler that is not attached does nothing in C#, so unsubscribing again here
	/// after OnDisable is harmless.
	/// </summary>
	void OnDestroy()
	{
		EasyTouch.On_DragStart -= HandleEasyTouchOn_DragStart;
		EasyTouch.On_Drag -= HandleEasyTouchOn_Drag;
		EasyTouch.On_DragEnd -= HandleEasyTouchOn_DragEnd;
	}
	#endregion 
	
	#region 处理EasyTouch事件
	void HandleEasyTouchOn_DragEnd (Gesture gesture)
	{
		// This runs even after game over, so a lean never stays set once the finger lifts.
		PlayerManager.isLeft = false;
		PlayerManager.isRight = false;
	}
	
	// 拖拉
	void HandleEasyTouchOn_Drag (Gesture gesture)
	{
		if (!Manager.isGameOver)
		{
			// Only x is taken from the touch, with 5 passed as the depth argument. y and z stay
			// where they are, so a drag never moves the object vertically.
			Vector3 touchPos = gesture.GetTouchToWordlPoint(5f);
			Vector3 targetPos = new Vector3(touchPos.x,
			                               myTransform.position.y,
			                               myTransform.position.z);
			
			iTween.MoveUpdate(gameObject, 
			                  targetPos,
			                  0.3f);
			
			if (gesture.swipe == EasyTouch.SwipeType.Left)
			{
				PlayerManager.isLeft = true;
			}
			else
			{
				PlayerManager.isLeft = false;
			}

			if (gesture.swipe == EasyTouch.SwipeType.Right)
			{
				PlayerManager.isRight = true;
			}
			else
			{
				PlayerManager.isRight = false;
			}
			
			// The clamp acts on the current position after MoveUpdate and keeps x within
			// ±(limitPos.x − 3). With limitPos.x = 10, x stays between −7 and 7.
			if (myTransform.position.x >= PlayerManager.limitPos.x - 3)
			{
				Vector3 targetPos01 = new Vector3(PlayerManager.limitPos.x - 3,
				                                 myTransform.position.y,
				                                 myTransform.position.z);
				myTransform.position = targetPos01;
			}
			
			if (myTransform.position.x <= (-PlayerManager.limitPos.x + 3))
			{
				Vector3 targetPos01 = new Vector3(-PlayerManager.limitPos.x + 3,
				                                 myTransform.position.y,
				                                 myTransform.position.z);
				myTransform.position = targetPos01;
			}		
		}
	}
	
	// 拖拉开始
	void HandleEasyTouchOn_DragStart (Gesture gesture)
	{
		if (!Manager.isGameOver)
		{
			Vector3 touchPos = gesture.GetTouchToWordlPoint(5f);
			Vector3 targetPos = new Vector3(touchPos.x,
			                               myTransform.position.y,
			                               myTransform.position.z);
			
			iTween.MoveUpdate(gameObject, 
			                  targetPos,
			                  0.3f);
		}
	}
	#endregion
}
