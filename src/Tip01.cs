/*
 * Shows a one-time tip: when the name's PlayerPrefs flag is 0 it sets the flag to 1, and otherwise
 * the object deactivates itself. Once the game starts it plays the tip animation. While the mouse
 * or a touch is held it stops the animation and follows the Player's x position, and on release it
 * resumes the animation.
 */
using UnityEngine;

public class Tip01 : MonoBehaviour {
	
	private Animator ani;

	private int state;

	private GameObject player;
	void Awake()
	{
		player = GameObject.FindGameObjectWithTag ("Player");
		ani = GetComponent<Animator> ();

		ani.enabled = false;
		if(PlayerPrefs.GetInt(gameObject.name)==0){
			PlayerPrefs.SetInt(gameObject.name,1);
		}else{
			gameObject.SetActive(false);
		}
	}
	void Start () 
	{
	
	}
	void Update () 
	{
		State ();
	}
	void State()
	{
		switch (state) {
		case 0:
			None();
			break;
		case 1:
			Follow();
			break;
		case 2:
			MoveUpdate();
			break;
		}
	}
	void None()
	{
		if (Manager.isStart) {
			state = 1;
			ani.enabled=true;
			ani.Play("tip");
		}
	}
	void Follow()
	{
		if (Input.GetMouseButtonDown (0)||Input.touchCount==1) {
			state = 2;
			ani.enabled=false;
		}
	}
	void MoveUpdate()
	{
		float x=player.transform.position.x;
		iTween.MoveUpdate (gameObject, iTween.Hash ("x", x, "time", 0.3f, "easetype",iTween.EaseType.easeInSine));
		if (!Input.GetMouseButton (0)&&Input.touchCount==0) {
			state = 1;
			ani.enabled=true;
		}
	}
	
}
