using UnityEngine;

/// <summary>
/// Enables its collider only while charges remain. Click spends one charge through
/// EditSuperBulletBigCount and sets PlayerManager.isSuperBulletBig.
/// </summary>
public class SuperBulletBigButton : MonoBehaviour {

	void Start () 
	{
	
	}
	
	void Update () {
		if (Manager.superBulletBigCount > 0) {
			collider.enabled = true;
		} else {
			collider.enabled = false;
		}
	}
	void Click()
	{
		if (Manager.superBulletBigCount > 0) {
			PlayerManager.isSuperBulletBig = true;
			Manager.EditSuperBulletBigCount(0,1);
		}
	}
}
