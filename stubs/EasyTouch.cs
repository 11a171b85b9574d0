// Stand-in for the EasyTouch touch-input plug-in: there is no touch screen here, so the host raises
// the drag events itself through Drag; the Gesture maps its screen position through the camera
// named "Main Camera".
using System;
using UnityEngine;

public class EasyTouch
{
	public enum SwipeType { None, Left, Right }

	public static event Action<Gesture> On_DragStart;
	public static event Action<Gesture> On_Drag;
	public static event Action<Gesture> On_DragEnd;

	/// <summary>The host's entry: phase 0 starts, 1 moves and 2 ends a drag begun at start.</summary>
	public static void Drag(int phase, Vector2 start, Vector2 position)
	{
		var gesture = new Gesture { position = position };
		if (position.x < start.x) gesture.swipe = SwipeType.Left;
		if (position.x > start.x) gesture.swipe = SwipeType.Right;
		var handlers = phase == 0 ? On_DragStart : phase == 1 ? On_Drag : On_DragEnd;
		handlers?.Invoke(gesture);
	}
}

public class Gesture
{
	public Vector2 position;
	public EasyTouch.SwipeType swipe;

	public Vector3 GetTouchToWordlPoint(float z)
	{
		var camera = GameObject.Find("Main Camera").GetComponent<Camera>();
		return camera.ScreenToWorldPoint(new Vector3(position.x, position.y, z));
	}
}
