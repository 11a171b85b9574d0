/*
 * Pooled score popup that shows Manager.addScore, pops in, waits, shrinks, then returns itself to
 * the "DiRen" pool. OnEnable resets state to 0, and Update runs one state per frame: 0 sets the
 * text and starts a 0.2 s scale-up from zero, 1 counts time until targerTime and starts a 0.35 s
 * shrink, and 2 waits for the x scale to reach 0.
 */
using UnityEngine;
using PathologicalGames;
public class AddScore : MonoBehaviour {
	private Transform myTransform;
	
	private tk2dTextMesh text;
	
	private float time;
	public float targerTime;

	public int state;
	// Use this for initialization
	void Awake () {
		myTransform = transform;
		
		text = GetComponentInChildren<tk2dTextMesh>();
		
		
	}

	void OnEnable (){
		state = 0;
	}


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		State();
	}

	void State (){


		switch (state){
			
		case 0:
			ScaleToOne();
			break;
		case 1:
			ScaleToZero();
			break;
		case 2:
			Despawn();
			break;

			
		}



	}

	void ScaleToOne(){
		
		text.text = Manager.addScore.ToString();
		text.Commit ();

		myTransform.localScale = Vector3.zero;

		iTween.ScaleTo(gameObject , iTween.Hash("scale" , Vector3.one , "time" , 0.2f , "easetype" , iTween.EaseType.easeOutBack));

		state = 1;
		
	}
	void ScaleToZero(){
		
		time += Time.deltaTime;
		if(time >targerTime){
		iTween.ScaleTo(gameObject , iTween.Hash("scale" , Vector3.zero , "time" , 0.35f , "easetype" , iTween.EaseType.easeInSine));

			state = 2;
			// The timer is cleared here because OnEnable does not reset it for the next use.
			time = 0;
			
			
		}
		
		
		
	}
	void Despawn (){
		// Despawning waits until the shrink tween has brought the x scale to zero.
		if(myTransform.localScale.x <= 0)
		{
			SpawnPool pool = PoolManager.Pools["DiRen"];

			pool.Despawn (myTransform);
		}

	}
}
