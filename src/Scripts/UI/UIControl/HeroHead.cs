/*
 * A head-portrait entry in the head UI. If its row has a date window, SetHead shows a countdown in
 * days, hours or minutes while the window is open and otherwise shows or hides the entry by its
 * enabled state. SetHead then grays out and disables any head whose iconsId is not in
 * HeadUIData.HaveIcons. A click on an enabled head stores its id and sends a request. A click on a
 * locked head puts the reason in HeadUIData.BorderExplain and raises flag 64.
 */
using System;
using UnityEngine;

public class HeroHeadInfo
{
    public system_setup_icons _data;
    public bool enable;
    public string explain;
}
public class HeroHead : MonoBehaviour
{
    public HeroHeadInfo m_Info;
    public GameObject HeroIcon;
    public bool inited = false;

    UISprite m_icon;
    UISprite m_bg;
    UISprite m_Select;
    UILabel m_Time;

    /// <summary>
    /// Start looks up the child objects. If SetHead runs before Start, it finds m_icon and m_Time
    /// null and skips the writes that depend on them.
    /// </summary>
    void Start()
    {
        HeroIcon = transform.Find("OuterGlow").gameObject;
        m_bg = HeroIcon.GetComponent<UISprite>();
        m_icon = GetComponent<UISprite>();

        m_Select = HeroIcon.transform.Find("Cur").GetComponent<UISprite>();
        m_Select.gameObject.SetActive(false);
        m_Time = transform.FindChild("Time").GetComponent<UILabel>();
    }

    public void SetSelect(bool bSelect)
    {
        m_Select.gameObject.SetActive(bSelect);
    }

    public void SetHead()
    {
        if (m_Info == null)
            return;
        if (m_Info._data.startData != null && m_Info._data.startData.Length > 0)
        {
            // The row's date strings get fixed times appended. The window therefore runs from one
            // second past midnight on the start day to the last second of the end day.
            System.DateTime startdate = Convert.ToDateTime(m_Info._data.startData + " 00:00:01");
            System.DateTime enddate = Convert.ToDateTime(m_Info._data.endData + " 23:59:59");

            System.TimeSpan leftTS = enddate.Subtract(DateTime.Now);

            // This branch runs only while the window is open: the start is already past and the
            // end is still ahead.
            if (startdate.Subtract(DateTime.Now).TotalDays < 0 && leftTS.TotalDays > 0)
            {

                string timestring = string.Empty;
                // The days count shows the whole days left plus one; for example, 2 days and 5
                // hours left shows 3. Under a day it shows hours, then minutes, and under a minute
                // the text stays empty.
                if (leftTS.Days >= 1)
                {
                    int iday = leftTS.Days + 1;
                    timestring = iday.ToString() + TextIndex.ACTIVITYMANAGEDATA_52_4;
                }
                else if (leftTS.Hours > 0)
                {
                    int hours = leftTS.Hours;
                    timestring = hours.ToString() + TextIndex.SIGNUI_257_2;
                }
                else if (leftTS.Minutes > 0)
                {
                    timestring = leftTS.Minutes.ToString() + TextIndex.SIGNUI_257_3;
                }
                if (m_Time != null)
                {
                    m_Time.text = timestring;
                    m_Time.gameObject.SetActive(true);
                    gameObject.SetActive(true);
                }
            }
            else
            {
                // Outside the window, m_Info.enable still holds its value from an earlier call,
                // because the ownership check below is what updates it.
                if (gameObject != null)
                {
                    if (!m_Info.enable)
                    {
                        gameObject.SetActive(false);
                    }
                    else
                    {
                        gameObject.SetActive(true);
                    }
                }
            }
        }
        else
        {
            if (m_Time != null)
            {
                m_Time.gameObject.SetActive(false);
                gameObject.SetActive(true);
            }
        }
        // Ownership sets the enabled flag and the tint after the date handling. Owned heads are
        // white at full alpha and hide the countdown; unowned heads are gray at half alpha.
        if (HeadUIData.Instance().HaveIcons.Contains(m_Info._data.iconsId))
        {
            if (m_Info != null)
            {
                m_Info.enable = true;
            }
            if (m_icon != null)
            {
                m_icon.color = Color.white;
                m_bg.color = Color.white;
                m_icon.alpha = 1f;
                m_bg.alpha = 1f;
                m_Time.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_icon != null)
            {
                m_Info.enable = false;
                m_icon.color = Color.gray;
                m_bg.color = Color.gray;
                m_icon.alpha = 0.5f;
                m_bg.alpha = 0.5f;
            }
        }
    }

    void OnClick()
    {
        // enable reflects the most recent SetHead call.
        if (m_Info.enable)
        {
            HeadUIData.Instance().SetFlag(16);
            // The head id is parsed from the sprite name, which NotifyHeroHeadLoaded set from the
            // row's icons value. The request itself sends iconsId.
            HeadUIData.Instance()._headId = int.Parse(GetComponent<UISprite>().spriteName);
            MessageSendManager.Instance().Send115Proto(m_Info._data.iconsId, 0);
        }
        else
        {
            // A non-empty gainDesc takes priority. Otherwise the message comes from the row's
            // type, and a type not listed below sets no text and raises no flag.
            if (m_Info._data.gainDesc != null && m_Info._data.gainDesc.Length > 0)
            {
                HeadUIData.Instance().BorderExplain = m_Info._data.gainDesc;
                HeadUIData.Instance().SetFlag(64);
            }
            else
            {
                switch (m_Info._data.type)
                {
                    case HeroIconType.OwnHero:
                        {
                            // If no actor data is found, explain keeps its earlier value, and that
                            // value is still shown.
                            ActorData actorData = ActorDataManager.Instance().GetActorData(m_Info._data.ownHero);
                            if (actorData != null)
                                m_Info.explain = TextIndex.HEAD_ICON_2.Replace("{y}", actorData.m_Name) ;
                        }
                        HeadUIData.Instance().BorderExplain = m_Info.explain;
                        HeadUIData.Instance().SetFlag(64);
                        break;
                    case HeroIconType.VipLevel:
                        HeadUIData.Instance().BorderExplain = TextIndex.HEAD_ICON_1.Replace("{x}", m_Info._data.tagerValue.ToString());
                        HeadUIData.Instance().SetFlag(64);
                        break;
                    case HeroIconType.JJCRank:
                        HeadUIData.Instance().BorderExplain = TextIndex.JJCRank.Replace("x", m_Info._data.tagerValue.ToString());
                        HeadUIData.Instance().SetFlag(64);
                        break;
                    case HeroIconType.Goods:
                         goods_base goodBase = DataManager.Instance().GetGoodsFromID(int.Parse(m_Info._data.param));                       
                         HeadUIData.Instance().BorderExplain =TextIndex.NeedGoods.Replace("x", goodBase.name);
                         HeadUIData.Instance().SetFlag(64);
                        break;
                }
            }

        }
    }
}
