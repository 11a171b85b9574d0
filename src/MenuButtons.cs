/*
 * Handles the main menu buttons for starting, opening the shop and going back. Awake finds scene
 * objects by name and fetches components from them, so LoadingCamera, Shop, UIManager and
 * PowerEditor must exist or Awake throws on a null object.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {
    GameObject loadingCamera;
    LoadingCamera s_loadingCamera;

    GameObject players;
    GameObject shop;
    GroupScaleTo scaleTo;

    GameObject uiManager;
    UIManager s_uiManager;

    GameObject powerEditor;
    GroupScaleTo s_powerEditor;
    public ShopSwitch shopSwitch;

    void Awake()
    {
        loadingCamera = GameObject.Find("LoadingCamera");
        s_loadingCamera = loadingCamera.GetComponent<LoadingCamera>();

        players = GameObject.Find("Players");
        shop = GameObject.Find("Shop");
        scaleTo = shop.GetComponent<GroupScaleTo>();

        uiManager = GameObject.Find("UIManager");
        s_uiManager = uiManager.GetComponent<UIManager>();

        powerEditor = GameObject.Find("PowerEditor");
        s_powerEditor = powerEditor.GetComponent<GroupScaleTo>();
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void StartButton()
    {
        // Power above 1 starts loading and moves Players up to y 30 over half a second; otherwise
        // the power editor opens on camera 2.
        if (Manager.power > 1)
        {
            s_loadingCamera.StartLoading();
            s_loadingCamera._type = LoadingCamera.type.loadLevel;
            iTween.MoveTo(players, iTween.Hash("y", 30, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
        }
        else
        {
            s_powerEditor.SetActiveTrue();
            s_uiManager.SetCamera(2);
        }
    }

    void ShopButton()
    {
        scaleTo.SetActiveTrue();
        s_uiManager.SetCamera(2);
        // Runs after the shop opens so the shop starts on the small-player tab state set by
        // ShopSwitch.
        shopSwitch.OnSmallPlayerClick();
    }

    void BackButton()
    {
        // Uses the same loader as StartButton, but with loadStart instead of loadLevel.
        s_loadingCamera.StartLoading();
        s_loadingCamera._type = LoadingCamera.type.loadStart;
    }
}
