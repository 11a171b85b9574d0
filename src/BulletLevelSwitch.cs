/*
 * Sets a small bullet's BulletSetup.level in Awake from the saved upgrade level whose PlayerPrefs
 * key matches _type. BulletSetup.Start skips PlayerManager for small bullets, so it builds the
 * sprite and power from this value.
 */
using UnityEngine;

public class BulletLevelSwitch : MonoBehaviour {

	// Use this for initialization
	public enum type { smallBullet01 , smallBullet02 , smallBullet03 , smallBullet04 , smallBullet06 , smallBullet07};
	public type _type;


	private BulletSetup bullet;

	void Awake () {
	
		bullet = GetComponent<BulletSetup>();
		Type();
	
	}
	
	/// <summary>
	/// A key that was never saved reads as 0 from PlayerPrefs.GetInt, which gives level 0.
	/// </summary>
	void Type(){
		switch (_type){
			
		case type.smallBullet01:
			bullet.level = PlayerPrefs.GetInt("smallPlayer01Level");
			break;		
		case type.smallBullet02:
			bullet.level = PlayerPrefs.GetInt("smallPlayer02Level");
			break;			
			
		case type.smallBullet03:
			bullet.level = PlayerPrefs.GetInt("smallPlayer03Level");
			break;			
		case type.smallBullet04:
			bullet.level = PlayerPrefs.GetInt("smallPlayer04Level");
			break;
			
		
		case type.smallBullet06:
			bullet.level = PlayerPrefs.GetInt("smallPlayer06Level");
			break;
			
			
		case type.smallBullet07:
			bullet.level = PlayerPrefs.GetInt("smallPlayer07Level");
			break;
			
			
			
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}


}
