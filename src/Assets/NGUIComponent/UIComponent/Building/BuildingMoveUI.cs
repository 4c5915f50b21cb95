/*
 * Drives the OK and cancel buttons of the building-move screen and reads, each frame, the flags
 * that other code posts to BuildingMoveData. Flag 4 enables OK and tints it white. Flag 8 disables
 * OK, tints it red and ends a running guide. Flag 1 calls SetReduction and closes the screen. Each
 * flag is cleared once handled. A shared OnClickButton latch stops a second press from acting
 * until the object is disabled again.
 */
using UnityEngine;

public class BuildingMoveUI : MonoBehaviour {
    GameObject OKButton;
    GameObject QuXiaoButton;
    public static BuildingMoveUI sBuildingMoveUI;
    bool CanCreate;
    UISprite OkSpirte;
    private bool OnClickButton;
	// Use this for initialization
	void Awake () {
        QuXiaoButton = transform.FindChild("BottomRight/List1/QuXiao").gameObject;
        OKButton = transform.FindChild("BottomRight/List1/OK").gameObject;
        // The static instance lets BuildingMoveData and Close reach this screen.
        sBuildingMoveUI = this;
        OkSpirte = OKButton.gameObject.transform.FindChild("Icon").GetComponent<UISprite>();
        // The move tag object is created only when no BuildMoveRemind exists yet; it is placed
        // under the UI root and left inactive.
        if (null == BuildMoveRemind.sBuildMoveRemind) {
            GameObject obj = Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_MoveTag"))) as GameObject;
            obj.transform.parent = UIManager.Instance().GetUIRoot().transform;
            obj.transform.localScale = Vector3.one;
            obj.AddComponent<BuildMoveRemind>();
            obj.gameObject.SetActive(false);
        }
	}
    void Start() {
        UIEventListener listen1 = UIEventListener.Get(QuXiaoButton);
        listen1.onClick = OnClickQuXiao;
        UIEventListener listen2 = UIEventListener.Get(OKButton);
        listen2.onClick = OnClickOK;
    }
    void OnEnable() {
        MainUIData.Instance().SetFlag(4);
    }
    void OnDisable() {
        OnClickButton = false;
    }
    void OnClickQuXiao(GameObject button)
    {
        if (OnClickButton) return;
        OnClickButton = true;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // A running guide blocks cancelling, and the latch is released so a later press is still
        // handled.
        if (GuideManager.CheckGuideRuning()) { OnClickButton = false; return; }
        TouchManager.sTouchManager.SetMoveCancel();
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE);
    }
    void OnClickOK(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // CanCreate is tested before the latch, so pressing a red OK button does not lock out both
        // buttons.
        if (!CanCreate) return;
        if (OnClickButton) return;
        OnClickButton = true;
        TouchManager.sTouchManager.BuildOK();
        AudioManager.Instance().PlayNormalAudio("BuildDown");
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE);
    }	
    public static void Close()
    {
        // Does nothing unless the screen exists and its parent is active; in that case
        // SetReduction runs before the screen closes.
        if (null != sBuildingMoveUI)
        {
           if( sBuildingMoveUI.gameObject.transform.parent.gameObject.activeSelf == true)
            {
                TouchManager.sTouchManager.SetReduction();
                UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE);
            }
        }
    }
	// Update is called once per frame
	void Update () {
        // Each flag is cleared right after it is handled, so a posted flag acts only once.
        if (BuildingMoveData.Instance().CheckFlag(4))
        {
            OkSpirte.color = Color.white;
            CanCreate = true;
            BuildingMoveData.Instance().ClearFlag(4);
        }
        if (BuildingMoveData.Instance().CheckFlag(8))
        {
            OkSpirte.color = Color.red;
            CanCreate = false;
            if (GuideManager.CheckGuideRuning()) GuideManager.sGuideManager.SetGuideOver();
            BuildingMoveData.Instance().ClearFlag(8);
        }
        if (BuildingMoveData.Instance().CheckFlag(1))
        {
            TouchManager.sTouchManager.SetReduction();
            BuildingMoveData.Instance().ClearFlag(1);
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_MOVE);
        }
	}
}
