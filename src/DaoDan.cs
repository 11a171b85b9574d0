/*
 * Falling missile that moves down at moveSpeed, with its sprite chosen once in Awake by
 * Manager.isGoldMode. If it hits the player while SkillManager.speedUp is 0, it shakes the camera
 * and costs one life. With more than one life left it spawns baoZha and deactivates itself;
 * otherwise it stops and calls Manager.GameIsOver.
 */
using UnityEngine;

public class DaoDan : MonoBehaviour 
{
	private Transform myTransform;

	public float moveSpeed;

	private tk2dSprite sprite;

	public GameObject diRenSprite;

	private GameObject mainCamera;
	private CameraNoise noise; 
	public GameObject baoZha;



	void Awake(){
		mainCamera = GameObject.Find("Main Camera");
		noise = mainCamera.GetComponent<CameraNoise>();

		myTransform = transform;

	
		sprite = diRenSprite.GetComponent<tk2dSprite>();
		if(!Manager.isGoldMode){sprite.SetSprite("DiRenDaoDan");}
		else
		{
			sprite.SetSprite("DiRenDaoDan_glod");
		}


	}

	void Start(){

	}

	void Update(){
		myTransform.Translate(0, -moveSpeed*Time.deltaTime , 0);

	}


	void Dead(){
	
		Instantiate(baoZha , myTransform.position , myTransform.rotation);

		gameObject.SetActive(false);

}

	void OnTriggerEnter (Collider other){
		if(other.CompareTag("Player") && SkillManager.speedUp == 0){

			noise.StartNoise();

			if(PlayerManager.lives > 1){
		
				Dead();

			}
			else
			{
			
				moveSpeed = 0;
				Manager.GameIsOver();

			}

			PlayerManager.SubLives(1);


		}


	}
}
