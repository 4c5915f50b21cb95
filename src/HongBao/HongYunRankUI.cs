/*
 * Shows one rank row built from a LuckyGuildRecordItem: name, rank medal or number, avatar icon
 * and frame, and a reward amount with an icon for the reward kind. The reward icon comes from the
 * config of the packet whose ID is in m_curMainLuckyID. Rows therefore show the icon for whatever
 * main packet that field points to when Init runs.
 */
using UnityEngine;
using guildlucky;


public class HongYunRankUI : MonoBehaviour 
{
    UILabel m_PaiMingTxt; //排名数字
    UILabel m_ValueTxt; //获得道具的数量
    UISprite m_ValueIcon; //获得道具的图标
    UISprite m_Icon;
    UISprite m_IconFrame;
    UILabel m_NameTxt;
    UISprite m_PaiMingSprite;//排名小图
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
            m_ValueIcon = m_ValueTxt.transform.FindChild("Type").GetComponent<UISprite>();
            m_NameTxt = transform.FindChild("Member/Name").GetComponent<UILabel>();
            m_PaiMingSprite = transform.FindChild("Rank").GetComponent<UISprite>();
        }

    }

    public void Init(guildlucky.LuckyGuildRecordItem _t,int _index)
    {
        // Called again here so Init works even when Awake has not yet cached the references.
        InitSprite();
        m_NameTxt.text = _t.name;
        // Indexes 0 to 2 get the sprites rank_1 to rank_3; from index 3 on, the number is shown,
        // so index 3 shows "4".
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

        m_Icon.spriteName = _t.icons.ToString();
        m_IconFrame.spriteName = _t.iconsFrame.ToString();
        m_ValueTxt.text = _t.reward.ToString();

        GuidLuckData MainLucky = LuckDataManager.Instance().GetGuidLuckData(SocialRedPackUIData.Instance().m_curMainLuckyID);
        if (MainLucky != null)
        {
            // A positive m_Att picks a price icon and takes precedence; only otherwise does a
            // positive goods ID supply the goods image. With neither, or with no config, the icon
            // is left as it was.
            if (MainLucky.m_Att > 0)
            {
                m_ValueIcon.spriteName = UtilTools.GetPriceIcon1ByType(MainLucky.m_Att);
            }
            else if (MainLucky.m_goodsID > 0)
            {
                goods_base tmpgoods = DataManager.Instance().GetGoodsFromID(MainLucky.m_goodsID);
                if (tmpgoods != null)
                {
                    m_ValueIcon.spriteName = tmpgoods.imageId.ToString();
                }
            }
        }        
    }

 
}
