/*
 * Pops a panel open and closed by tweening this object's scale and switching UI cameras through
 * UIManager. SetActiveTrue and SetActiveFalse only change cameras and set state; Update then runs
 * the step. State 1 activates group01 and scales to one, 3 scales to zero, and 4 waits for zero
 * scale before hiding group01. States 0 and 2 are idle.
 */
using UnityEngine;

public class GroupScaleTo : MonoBehaviour {

    int state;
    public GameObject group01;
    Transform myTransform;

    GameObject uiManager;
    UIManager s_uiManager;

    public bool isCamera02;
    /// <summary>
    /// When set, opening switches to camera 3 instead of camera 2.
    /// </summary>
    public bool isSetCamera03;

	// Use this for initialization

    void Awake()
    {
        myTransform = transform;
        group01.SetActive(false);
        // Starts hidden at zero scale so the first opening grows from nothing.
        myTransform.localScale = Vector3.zero;

        uiManager = GameObject.Find("UIManager");
        s_uiManager = uiManager.GetComponent<UIManager>();

    }

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        State();
	}

    void State()
    {
        switch (state)
        {
            case 0: break;
            case 1: ScaleToOne();
                break;
            case 2: break;
            case 3: ScaleToZero();
                break;
            case 4: WaitForFalse();
                break;
        }
    }

    void ScaleToOne()
    {
        group01.SetActive(true);
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", Vector3.one, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
        
        state = 2;
    }

    void ScaleToZero()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("scale", Vector3.zero, "time", 0.3f, "easetype", iTween.EaseType.easeInBack));
        state = 4;

            
    }

    void WaitForFalse()
    {
        // Waits until the shrink tween reaches zero before deactivating the group.
        if (myTransform.localScale.x <= 0)
        {
            group01.SetActive(false);
            state = 0;
        }

    }

    public void SetActiveTrue()
    {
        state = 1;

        if (isSetCamera03)
        {
            s_uiManager.SetCamera(3);
        }
        else
        {
            s_uiManager.SetCamera(2);
        }

        if (this.audio)
        {
            this.audio.Play();
        }
    }

    public void SetActiveFalse()
    {
        if (!isCamera02)
        {
            s_uiManager.SetCamera(1);
        }
        else
        {
            s_uiManager.SetCamera(2);
            // isCamera02 works once: after this close returns to camera 2, later closes go back to
            // camera 1.
            isCamera02 = false;
        }

        state = 3;
         

    }

}
