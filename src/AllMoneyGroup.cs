using UnityEngine;

public class AllMoneyGroup : MonoBehaviour 
{
	public iTween.EaseType easeType;
	public float time;
	private Transform myTransform;

	/// <summary>
	/// Hidden in Awake, so Start and its slide to y 0 run only when ResultTransform activates it.
	/// </summary>
	private void Awake()
	{
		myTransform = transform;
		gameObject.SetActive(false);
	}
	
	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(gameObject, iTween.Hash("y", 0,
		                                      "time", time,
		                                      "easetype", easeType));

	}

	// Update is called once per frame
	void Update () 
	{
	}
}
