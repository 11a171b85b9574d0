/*
 * Scrolls a tiled background while the game is not over. Each second it moves down by moveSpeed
 * and lengthens the tiled sprite by moveSpeed × 50, both multiplied by SkillManager.speedUp + 1,
 * so speedUp 1 doubles both rates.
 */
using UnityEngine;
public class ChangJing : MonoBehaviour {
	// Use this for initialization
	private Transform myTransform;

	public float moveSpeed;
	
	private tk2dTiledSprite sprite;

	void Awake () {
		myTransform = transform;
		
		sprite = GetComponentInChildren<tk2dTiledSprite>();
	}
	

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!Manager.isGameOver) {
						MoveSetup();
				}

	}

	void MoveSetup(){
		//------------------------------------------------------移动背景
		myTransform.Translate(0 , -moveSpeed*Time.deltaTime*(SkillManager.speedUp + 1f) , 0);
		float speed = moveSpeed * 50 * Time.deltaTime * (SkillManager.speedUp + 1f);
		
		Vector2 scrollSpeed = new Vector2(0 , speed);

		sprite.dimensions +=scrollSpeed;
		
	}
}
