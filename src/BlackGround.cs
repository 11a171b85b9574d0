using UnityEngine;

public class BlackGround : MonoBehaviour {
	
	private tk2dSlicedSprite sprite;

	private int state;

	private float op;
	public float speed;

	private Color startColor;
	void Awake () {
		sprite=GetComponentInChildren<tk2dSlicedSprite>();
	}
	void Start () {
		startColor = sprite.color;
	}
	void Update () {
		State ();
	}
	void State()
	{
		switch (state) {
		case 0:
			None();
			break;
		case 1:
			OpToOne();
			break;
		case 2:
			OpToZero();
			break;
		}
	}
	/// <summary>
	/// Fades in on game over or pause. On game over it stays opaque. On pause it waits in state 2
	/// until the pause flag clears, then fades out (at once if it cleared during the fade-in).
	/// </summary>
	void None()
	{
		if (Manager.isGameOver == true) {
			state = 1;
		}
		if (Manager.isPasue == true) {
			state = 1;
		}
	}
	void OpToOne()
	{
		op += speed * Time.deltaTime;
		if (op >= 1) {
			op = 1;
			if(Manager.isPasue==true || Manager.isGameOver==false){
				state=2;
			}
		}
		Color wantColor = new Color (startColor.r, startColor.g, startColor.b, op);
		sprite.color = wantColor;
	}
	void OpToZero()
	{
		if (Manager.isPasue == false) {
			op -= speed * Time.deltaTime;
			if (op <= 0) {
				
				op = 0;
				state = 0;
				
			}
			Color wantColor = new Color (startColor.r, startColor.g, startColor.b, op);
			sprite.color = wantColor;
		}

	}
}
