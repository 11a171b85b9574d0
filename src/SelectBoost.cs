/*
 * Shows a selection panel, scaled up from zero, when Active is called, and shrinks and hides it
 * when a choice or the back button is handled. Choosing screw 2, 3 or 4 sets ScrewManager's target
 * and spends that screw's coin price, then sets Manager.isStart to true.
 */
using UnityEngine;

public class SelectBoost : MonoBehaviour {

	public int state;

	public GameObject group01;

	private Transform myTransform;
	void Awake()
	{
		group01.SetActive (false);
		myTransform = transform;
		myTransform.localScale = Vector3.zero;
	}
	void Start () {
	
	}
	void Update () {
		State();
	}
	void State()
	{
		switch (state) {
		case 0:
			None();
			break;
		case 1:
			ScaleToOne();
			break;
		case 3:
			ScaleToZero();
			break;
		case 4:
			WaitFor();
			break;
		}
	}
	void None()
	{

	}
	void ScaleToOne()
	{
		group01.SetActive (true);
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", Vector3.one, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
		audio.Play ();
		// State 2 has no case, so the open panel idles until BackButton sets state 3.
		state = 2;
	}
	void ScaleToZero()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", Vector3.zero, "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
		state = 4;
	}
	void WaitFor()
	{
		// Polls the shrink tween until the x scale reaches 0, then deactivates the group.
		if(myTransform.localScale.x<=0){
			state = 0;
			group01.SetActive(false);
		}
	}
	void BackButton()
	{
		state = 3;
		Manager.isStart = true;
	}
	public void Active()
	{
		state = 1;
	}
	void Screw2()
	{
		ScrewManager.SetTargerScrew (2);
		Manager.SaveCoins (0, ScrewManager.screw2Coin);
		BackButton ();
	}
	void Screw3()
	{
		ScrewManager.SetTargerScrew (3);
		Manager.SaveCoins (0, ScrewManager.screw3Coin);
		BackButton ();
	}
	void Screw4()
	{
		ScrewManager.SetTargerScrew (4);
		Manager.SaveCoins (0, ScrewManager.screw4Coin);
		BackButton ();
	}
}
