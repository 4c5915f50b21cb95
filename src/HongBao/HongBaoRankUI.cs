/*
 * Shows one rank row built from a LuckyRankInfoItem and its list index: name, rank, avatar icon
 * and frame, an x-prefixed value and a count. Awake looks up the child references once by path,
 * and Init relies on them already being cached.
 */
using UnityEngine;

public class HongBaoRankUI : MonoBehaviour
{
    UILabel m_PaiMingTxt; //排名数字
    UILabel m_ValueTxt; //获得道具的数量
    UISprite m_Icon;
    UISprite m_IconFrame;
    UILabel m_NameTxt;
    UISprite m_PaiMingSprite;//排名小图
    UILabel m_SendCount;

    void Awake()
    {
        InitSprite();
    }

    void InitSprite()
    {
        if (m_Icon == null)
        {
            m_Icon = transform.FindChild("Member/Sprite/Icon").GetComponent<UISprite>();
            m_IconFrame = transform.FindChild("Member/Sprite").GetComponent<UISprite>();
            m_PaiMingTxt = transform.FindChild("PaiMing").GetComponent<UILabel>();
            m_ValueTxt = transform.FindChild("Value").GetComponent<UILabel>();
            m_NameTxt = transform.FindChild("Member/Name").GetComponent<UILabel>();
            m_PaiMingSprite = transform.FindChild("Rank").GetComponent<UISprite>();
            m_SendCount = transform.FindChild("SendCount").GetComponent<UILabel>();
        }

    }

    public void Init(guildlucky.LuckyRankInfoItem _t, int _index)
    {
        m_NameTxt.text = _t.name;
        // Indexes 0 to 2 use the medal sprites rank_1 to rank_3; from index 3 on, the rank is
        // shown as text, so index 4 shows "5".
        if (_index <= 2)
        {
            m_PaiMingTxt.gameObject.SetActive(false);
            m_PaiMingSprite.gameObject.SetActive(true);
            m_PaiMingSprite.spriteName = "rank_" + (_index + 1);
        }
        else
        {
            m_PaiMingTxt.gameObject.SetActive(true);
            m_PaiMingSprite.gameObject.SetActive(false);
            m_PaiMingTxt.text = (_index + 1).ToString();
        }

        // Sprite names are the numeric icon fields written as text.
        m_Icon.spriteName = _t.icons.ToString();
        m_IconFrame.spriteName = _t.iconsFrame.ToString();
        m_ValueTxt.text = "x" + (_t.value);
        m_SendCount.text = _t.num.ToString();
    }


}
