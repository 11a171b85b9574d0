using UnityEngine;

public class CameraNoise : MonoBehaviour {
	int state;	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		State();
	}
	
	void State(){
		switch(state){
			case 0:break;
			case 1:Noise();break;
		}
	}
	
	/// <summary>
	/// Shakes 0.5 units on x and y for 1.5 s. State returns to 0, so one call gives one shake.
	/// </summary>
	void Noise(){
		float x = 0.5f;
		
		iTween.ShakePosition(gameObject,iTween.Hash(
			"x",x,"y",x,"time",1.5f
			));
		state=0;
	}
	
	/// <summary>
	/// The shake starts on the next Update, not immediately.
	/// </summary>
	public void StartNoise(){
		state=1;
	}
}
