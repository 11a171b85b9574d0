/*
 * Enables one of three UI cameras and disables the others. Panels call SetCamera to move between
 * them, and Awake starts on camera 1.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {

    public tk2dUICamera Camera01;
    public tk2dUICamera Camera02;
    public tk2dUICamera camera03;

    void Awake()
    {
        SetCamera(1);
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Values other than 1, 2 or 3 change nothing. camera03 may be unassigned: cases 1 and 2 then
    /// skip it, and case 3 leaves every camera disabled.
    /// </summary>
    public void SetCamera (int targer) {
        if (targer == 1)
        {
            Camera01.enabled = true;
            Camera02.enabled = false;

            if (camera03)
            {
                camera03.enabled = false;
            }
        }
        
        if (targer == 2)
        {
            Camera01.enabled = false;
            Camera02.enabled = true;

            if (camera03)
            {
                camera03.enabled = false;
            }
        }

        if (targer == 3)
        {
            Camera01.enabled = false;
            Camera02.enabled = false;

            if (camera03)
            {
                camera03.enabled = true;
            }
        }
    }
}
