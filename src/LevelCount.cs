using UnityEngine;

/// <summary>
/// Needs a tk2dTextMesh on the same object; its text is never changed here.
/// </summary>
public class LevelCount : MonoBehaviour {
    tk2dTextMesh text;

    void Awake()
    {
        text = this.GetComponent<tk2dTextMesh>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    
}
