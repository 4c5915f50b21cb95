/*
 * Error dialog that shows m_DisplayContents in m_pColor and loads a display actor into the "Actor"
 * child at most once. A tap on "Bg" plays a sound, notifies clickEvent subscribers, hides the
 * dialog and then runs a follow-up chosen by m_Param. Awake wires everything, and OnEnable
 * reapplies text and color when the dialog is reused with new values.
 */
using UnityEngine;

public class ErrorUI : MonoBehaviour
{
    public string m_DisplayContents;


    Transform Contents;
    UILabel m_Content;
    GameObject m_Button;
    public Color m_pColor = Color.white;

    /// <summary>
    /// Set once the actor load is requested; if GameManager has no instance during Awake, OnEnable
    /// retries the load on a later activation.
    /// </summary>
    bool m_LoadedActor;


    public Error_TYPE m_Param;


    public delegate void OnClickDelegate(bool hasOK);
    OnClickDelegate lg;

    public event OnClickDelegate clickEvent { add { lg += value; } remove { lg -= value; } }
    
    void Awake()
    {

        Contents = transform.FindChild("Contents");

        m_Content = Contents.transform.FindChild("content").GetComponent<UILabel>();
        m_Content.text = m_DisplayContents;

        m_Content.color = m_pColor;




        GameObject m_Buttonbg = transform.FindChild("Bg").gameObject;
        

       


        UIEventListener listener1 = UIEventListener.Get(m_Buttonbg);
        listener1.onClick = OnClickButton;
       

        if (GameManager.Instance() != null && !m_LoadedActor)
        {
            m_LoadedActor = true;
            ResManager.Instance().LoadErrorUIActor("Actor/103/103",
                Contents.transform.FindChild("Actor").gameObject);
        }


    }

    void OnEnable()
    {
        if (Contents != null)
        {
            m_Content.text = m_DisplayContents;
            m_Content.color = m_pColor;
            if (GameManager.Instance() != null && !m_LoadedActor)
            {
                m_LoadedActor = true;
                ResManager.Instance().LoadErrorUIActor("Actor/103/103",
                    Contents.transform.FindChild("Actor").gameObject);
            }
        }
    }

    void OnClickButton(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (lg != null)
        {
            // Subscribers receive whether a guide is currently running.
            lg(GuideManager.CheckGuideRuning());
        }

        transform.gameObject.SetActive(false);

        // Follow-ups run after hiding: the recharge screen for NO_DIAMOND, the buy-gold flag for
        // NO_GOLD only at or above the level limit, a return to login for PassPortError, and a
        // battle exit target for the two battle errors.
        if (m_Param == Error_TYPE.NO_DIAMOND)
        {
            GoToDataManager.Instance().RechargeUI();
        }
        else if (m_Param == Error_TYPE.NO_GOLD)
        {
            if (HeroData.s_heroData.m_Level >= HeroData.DIAN_JIN_SHOW_LVLIMIT)
            {
                MainUIData.Instance().SetFlag((int)MainUIData.FLAG_ID.BUYMORE_GOLD);
            }
        }
        else if (m_Param == Error_TYPE.PassPortError)
        {
            GameManager.Instance().ExitToLogion();
        }
        else if (m_Param == Error_TYPE.Error_In_Battle)
        {
            BattleManager.s_ExitGame = ExitType.City;
        }
        else if(m_Param == Error_TYPE.Error_In_BattleFight)
        {
            BattleManager.s_ExitGame = ExitType.BATTLEFIGHT;
        }
           
    }
    

}
