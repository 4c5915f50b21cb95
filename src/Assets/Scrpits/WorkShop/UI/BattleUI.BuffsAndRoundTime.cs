/*
 * Fills six HUD slots with the boss's buffs and formats a battle time in seconds as mm:ss, using
 * one shared StringBuilder.
 */
using UnityEngine;
using System.Collections.Generic;
using common;
using System.Text;

public partial class BattleUI : MonoBehaviour 
{
    public void RefreshBuffs()
    {
        var boss = BattleUIData.Instance().m_Boss;
        if (boss == null)
        {
            return;
        }

        // pos walks the buff list while i counts filled slots. A RING buff advances pos without
        // using a slot, slots left after the list ends are hidden, and buffs after the sixth shown
        // one are not displayed. m_HudBuffs needs at least six entries.
        int tCount = boss.m_Info.m_BufferList.size;
        int pos = 0;
        int i = 0;
        while (i < 6)
        {
            if (pos < tCount)
            {
                Buffer buff = boss.m_Info.m_BufferList[pos];
                // 不支持显示的buff跳过
                if (buff.m_SpecialType != BuffSpecialType.RING)
                {
                    m_HudBuffs[i].gameObject.SetActive(true);

                    // A buff without a positive maximum time shows no countdown; otherwise the
                    // remaining time is truncated to whole seconds.
                    if (buff.m_MaxTime <= 0)
                    {
                        m_HudBuffs[i].m_Time.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_HudBuffs[i].m_Time.gameObject.SetActive(true);
                        m_HudBuffs[i].m_Time.text = ((int)buff.m_curTime).ToString(); ;
                    }

                    if (buff.m_Numbers > 1)
                    {
                        m_HudBuffs[i].m_Nums.gameObject.SetActive(true);
                        m_HudBuffs[i].m_Nums.text = buff.m_Numbers.ToString();
                    }
                    else
                    {
                        m_HudBuffs[i].m_Nums.gameObject.SetActive(false);
                    }

                    m_HudBuffs[i].m_Icon.spriteName = buff.m_Data.m_Icon.ToString();

                    if (buff.m_Data.m_BuffType == BuffType.DeBuff)
                    {
                        m_HudBuffs[i].m_IconBG.spriteName = "ItemBg_4";
                    }
                    else
                    {
                        m_HudBuffs[i].m_IconBG.spriteName = "ItemBg_2";
                    }

                    // Clearing the flag after triggering makes the appear animation play once per
                    // buff.
                    if (buff.m_JustAdd)
                    {
                        m_HudBuffs[i].SetShowEffect();
                        buff.m_JustAdd = false;
                    }

                    i = i + 1;
                }
            }
            else
            {
									m_HudBuffs[i].gameObject.SetActive(false);
                i = i + 1;
            }

            pos = pos + 1;
        }
    }

    /// <summary>
    /// Edits the shared builder in place and relies on it holding five characters in the form dd:dd
    /// between calls. Example: 125.7 gives 125 whole seconds, iMin 2 and iSecond 5, so the minute
    /// field becomes 0 then 2 and the result is 02:05.
    /// </summary>
    public static string GetRoundTimeTxt(float battleTime)
    {
        if (s_sb == null)
        {
            s_sb = new StringBuilder();

            s_sb.Append("00:00");
        }

        // The cast applies before the division, so the fraction of a second is dropped first.
        int iMin = (int)battleTime / 60;

        int iSecond = (int)battleTime % 60;
        if (iMin < 10)
        {
            s_sb.Remove(0, 2);
            s_sb.Insert(0, 0 );
            s_sb.Insert(1, iMin);
        }
        else
        {
            s_sb.Remove(0, 2);
            s_sb.Insert(0,  iMin );
        }
        s_sb.Remove(3, 2);
        if (iSecond < 10)
        {

            s_sb.Insert(3, 0);
            s_sb.Insert(4, iSecond);
        }
        else
        {
            s_sb.Insert(3, iSecond );
        }


        return s_sb.ToString();
    }
}
