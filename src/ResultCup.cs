/*
 * Pops in the cup and gameCenterButton. Awake hides the object and zeroes both scales. Start, run
 * when ResultTransform shows the cup, grows the cup to full size over targerTime, grows the button
 * after a 0.3 s delay, and plays a sound.
 */
using UnityEngine;

public class ResultCup : MonoBehaviour 
{
	public iTween.EaseType easeType;
	public float targerTime;
	private Transform myTransform;
	public GameObject gameCenterButton;
	
	private void Awake()
	{
		gameObject.SetActive(false);
		myTransform = transform;
		myTransform.localScale = Vector3.zero;
		gameCenterButton.transform.localScale = Vector3.zero;
	}
	
	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one,
		                                       "time", targerTime,
		                                       "easetype", easeType));
		
		iTween.ScaleTo(gameCenterButton, iTween.Hash("scale", Vector3.one,
		                                             "time", targerTime,
		                                             "easetype", easeType,
		                                             "delay", 0.3f));
		audio.Play();
	}
}
