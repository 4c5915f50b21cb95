/*
 * Shows another player's home view and plays its open and close animations. Awake caches the child
 * objects and wires the buttons, and Update polls flag bits on MapOtherCityUIData to hide the
 * screen, toggle an input cover, reshow the panel or leave the level. Closing plays the second
 * scale tween on Bg1 together with a fade. That tween's finish callback sets the flag that makes
 * Update hide the screen.
 */
using UnityEngine;

//浏览玩家home界面的界面
public class MapOtherCityUI : MonoBehaviour
{
    private GameObject m_CoverObj;
    private GameObject m_Panel;
    private GameObject m_CenterObj;
    private GameObject m_MainContantObj;
    private GameObject m_Bg1Obj;
    private TweenScale[] m_Bg1ObjScale;
    private TweenAlpha m_Bg1ObjAlpha;
    private GameObject m_PlayerObj;
    private GameObject m_FreshObj;
    private UILabel m_FreshTxt;
    private GameObject m_AttackObj;
    private UILabel m_AttackTxt;
    private GameObject m_ScoutObj;
    private UILabel m_ScoutTxt;
    private UILabel m_TimeLable;
    private UILabel m_NameTxt;
    private UILabel m_LevelTxt;
    private UILabel m_GuildTxt;
    private UISprite m_HeadIcon;
    private UISprite m_HeadBg;
    private UILabel m_ResCount;
    private UISprite m_ResSprite;

    private void Awake()
    {
        m_Panel = transform.FindChild("Panel").gameObject;
        m_CoverObj = transform.FindChild("Cover").gameObject;
        m_CenterObj = m_Panel.transform.FindChild("CenterOffset").gameObject;
        m_MainContantObj = m_CenterObj.transform.FindChild("MainContents").gameObject;
        m_Bg1Obj = m_MainContantObj.transform.FindChild("Bg1").gameObject;
        // Bg1 carries two TweenScale components. The first is used as the open animation and the
        // second as the close one, so their order on the object matters.
        m_Bg1ObjScale = m_Bg1Obj.GetComponents<TweenScale>();
        m_Bg1ObjAlpha = m_Bg1Obj.GetComponent<TweenAlpha>();
        // The fade stays off until a close starts.
        m_Bg1ObjAlpha.enabled = false;
        m_Bg1ObjScale[0].SetOnFinished(new EventDelegate.Callback(OnOpen));
        m_Bg1ObjScale[1].SetOnFinished(new EventDelegate.Callback(OnCloseAll));//关闭
        m_PlayerObj = m_Bg1Obj.transform.FindChild("Player").gameObject;
        m_FreshObj = m_PlayerObj.transform.FindChild("Fresh").gameObject;
        m_FreshTxt = m_FreshObj.transform.FindChild("Label").GetComponent<UILabel>();
        m_AttackObj = m_PlayerObj.transform.FindChild("Attack").gameObject;
        m_AttackTxt = m_AttackObj.transform.FindChild("Label").GetComponent<UILabel>();
        m_ScoutObj = m_PlayerObj.transform.FindChild("Scout").gameObject;
        m_ScoutTxt = m_ScoutObj.transform.FindChild("Lable").GetComponent<UILabel>();
        m_TimeLable = m_PlayerObj.transform.FindChild("Time1").GetComponent<UILabel>();
        m_NameTxt = m_PlayerObj.transform.FindChild("Name").GetComponent<UILabel>();
        m_LevelTxt = m_PlayerObj.transform.FindChild("Level").GetComponent<UILabel>();
        m_GuildTxt = m_PlayerObj.transform.FindChild("Guild").GetComponent<UILabel>();
        m_HeadIcon = m_PlayerObj.transform.FindChild("Head").GetComponent<UISprite>();
        m_HeadBg = m_PlayerObj.transform.FindChild("Sprite").GetComponent<UISprite>();
        m_ResCount = m_PlayerObj.transform.FindChild("Resource/Res1").GetComponent<UILabel>();
        m_ResSprite = m_ResCount.transform.FindChild("Sprite").GetComponent<UISprite>();

        UIEventListener.Get(m_MainContantObj).onClick = OnClose;
        UIEventListener.Get(m_FreshObj).onClick = OnRefresh;
        UIEventListener.Get(m_AttackObj).onClick = OnAttacked;
        UIEventListener.Get(m_ScoutObj).onClick = OnScout;
    }
    void OnOpen()
    {
        
    }
    //返回
    void OnCloseAll()
    {
      MapOtherCityUIData.Instance().SetFlag(1, 0);//关闭界面
      LevelUIData.Instance().SetFlag(1, 1);//开启相机等
      // Turning the fade off and restoring alpha 1 lets the next opening start fully visible.
      m_Bg1ObjAlpha.enabled = false;
      m_Bg1Obj.GetComponent<UISprite>().alpha = 1;
    }
    //返回
    void OnClose(GameObject Button)
    {
        // Stops the open tween and replays the close scale and the fade from their start. When the
        // scale finishes, OnCloseAll runs.
        m_Bg1ObjScale[0].enabled = false;
        m_Bg1ObjScale[1].enabled = true;
        m_Bg1ObjScale[1].tweenFactor = 0.0f;
        m_Bg1ObjAlpha.enabled = true;
        m_Bg1ObjAlpha.tweenFactor = 0.0f;

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    // 刷新
    void OnRefresh(GameObject Button)
    {
        
    }
    //抢夺
    void OnAttacked(GameObject Button)
    {
        
    }
    //侦查
    void OnScout(GameObject Button)
    {
        
    }

    //设置玩家
    void SetPlayer()
    {

    }

    void OnEnable()
    {
        // Flag 32 hides the cover. Calling Update here applies it, and any other pending flags,
        // right away instead of on the next frame.
        MapOtherCityUIData.Instance().SetFlag(32, 0);

        Update();
    }

    void Update()
    {
        // Flag 64 is raised by the flag-4 branch below, so after SetPlayer the panel is reshown on
        // the following Update.
        if (MapOtherCityUIData.Instance().CheckFlag(64, 0))
        {
            m_Panel.GetComponent<UIPanel>().alpha = 1;
            m_Panel.SetActive(false);
            m_Panel.SetActive(true);
            MapOtherCityUIData.Instance().ClearFlag(64, 0);
        }
        
        if (MapOtherCityUIData.Instance().CheckFlag(1, 0))
        {
            // Bg1 and the player block are deactivated together with the root.
            transform.gameObject.SetActive(false);
            m_Bg1Obj.SetActive(false);
            m_PlayerObj.SetActive(false);
            MapOtherCityUIData.Instance().ClearFlag(1, 0);
        }

        if (MapOtherCityUIData.Instance().CheckFlag(4, 0))
        {
            MapOtherCityUIData.Instance().ClearFlag(4, 0);

            SetPlayer();

            MapOtherCityUIData.Instance().SetFlag(64, 0);
        }

        if (MapOtherCityUIData.Instance().CheckFlag(16, 0))
        {
            MapOtherCityUIData.Instance().ClearFlag(16, 0);
            m_CoverObj.SetActive(true);
        }

        // If flags 16 and 32 are both set in one frame, the cover ends hidden because 32 is
        // handled second.
        if (MapOtherCityUIData.Instance().CheckFlag(32, 0))
        {
            MapOtherCityUIData.Instance().ClearFlag(32, 0);
            m_CoverObj.SetActive(false);
        }
        // Flag 8 leaves the level scene and switches to loading the other-city stage. It also sets
        // LevelUIData flags 1 and 8192 in group 1.
        if (MapOtherCityUIData.Instance().CheckFlag(8, 0))
        {
            LevelUIData.Instance().s_LevelUI.ExitLevelScence();//退出场景

            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN);

            GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)LOAD_TYPE.LT_OTHERCITY);
            MapOtherCityUIData.Instance().ClearFlag(8, 0);
            LevelUIData.Instance().SetFlag(1, 1);

            LevelUIData.Instance().SetFlag(8192, 1);
        }
    }
}
