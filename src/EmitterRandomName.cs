/*
 * Gives each of the six emitter objects a random one-digit name.
 */
using UnityEngine;

public class EmitterRandomName : MonoBehaviour {
	
	public GameObject[] emitters;
	UIGrid grid;
	
	void Awake(){
		grid=GetComponent<UIGrid>();
	}
	void Start () {
	
	}
	
	void Update () {
		
	}
	
	/// <summary>
	/// Range(0,10) yields 0 to 9, so names can repeat, and the array needs six entries.
	/// </summary>
	public void ReName(){
		emitters[0].name = Random.Range(0,10).ToString();
		emitters[1].name = Random.Range(0,10).ToString();
		emitters[2].name = Random.Range(0,10).ToString();
		emitters[3].name = Random.Range(0,10).ToString();
		emitters[4].name = Random.Range(0,10).ToString();
		emitters[5].name = Random.Range(0,10).ToString();
	}
}
