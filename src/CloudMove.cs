using UnityEngine;

public class CloudMove : MonoBehaviour {

	// Use this for initialization
	private Transform myTransform;
	public float moveSpeed;
	void Awake () {
		myTransform = transform;

	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (!Manager.isGameOver) {
						myTransform.Translate (0, moveSpeed * Time.deltaTime, 0);

						// Wraps from -150 to 150, so the wrap only triggers when moveSpeed is
						// negative.
						if (myTransform.position.y <= -150) {
								myTransform.position = new Vector3 (myTransform.position.x, 150, myTransform.position.z);
						}
				}
	}
}
