/*
 * Shows one tappable personal red-packet entry. Init shows the remaining and total count, a name
 * and a type icon, and records whether the entry is already taken. A tap first checks the grab
 * limit held in SocialRedPackUIData, then the taken state, and only then stores this entry's ID
 * and requests GETPER.
 */
using UnityEngine;

public class HongBaoSelcetUI : MonoBehaviour
{
    UILabel m_countTxt;
    UILabel m_NameTxt;
    UISprite m_Icon;
    GameObject m_Out;
    GameObject m_BG;

    string m_LuckID;
    bool m_hasQiangGuo;

    void OnClickBG(GameObject _Button)
    {
        if (SocialRedPackUIData.Instance().m_GetCount >= SocialRedPackUIData.Instance().m_MaxGetCount)
        {
            //Tips : "不可以再领今天的红包了",
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_HONGBAOMAX2, null, 1f);
            return;
        }
        if (m_hasQiangGuo)
        {
            //TIPS:"红包已经抢过了",
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATY_HASQIANG, null, 1f);
            return;
        }
        // Must run before SendRPUiMsg, which reads m_curGetLuckID when it builds the request.
        SocialRedPackUIData.Instance().m_curGetLuckID = m_LuckID;
        SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.GETPER);
    }

    void Awake()
    {
        InitSprite();
    }

    void InitSprite()
    {
        if (m_Icon==null)
        {
            m_Icon = transform.FindChild("Type/icon").GetComponent<UISprite>();
            m_countTxt = transform.FindChild("Count").GetComponent<UILabel>();
            m_NameTxt = transform.FindChild("Name").GetComponent<UILabel>();
            m_BG = transform.FindChild("BG").gameObject;
            m_Out = transform.FindChild("Type/Out").gameObject;
            UIEventListener.Get(m_BG).onClick = OnClickBG;
        }
        
    }

    public void Init(guildlucky.LuckyPersonalItem _t)
    {

        m_LuckID = _t.id;
        
        int LuckID = _t.luckyId;
        // For example, remNum 3 and maxNum 10 read "3/10".
        m_countTxt.text = _t.remNum + "/" + _t.maxNum;
        m_NameTxt.text = _t.name;

        PerLuckData curData = LuckDataManager.Instance().GetPerLuckData(LuckID);
        // With no config for this luckyId, the icon keeps the sprite it already had.
        if (curData != null)
        {
            m_Icon.spriteName = UtilTools.GetHongBaoIcon(curData.m_Type);
        }
        
        // Status 0 means not yet taken: the icon shows and taps go through. Any other status shows
        // the Out marker and blocks taps.
        if (_t.status == 0)
        {
            m_Out.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(true);
            m_hasQiangGuo = false;
        } 
        else
        {
            m_Out.gameObject.SetActive(true);
            m_Icon.gameObject.SetActive(false);
            m_hasQiangGuo = true;
        }
    }

}
