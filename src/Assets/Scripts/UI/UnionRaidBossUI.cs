/*
 * Drives one boss node in a zigzag chain, reading its entry from
 * UnionRaidUIData.s_UnionRaidBossInfos by a per-instance index. On the first enable, each node
 * takes the next index from a static counter, places itself and widens the shared background.
 * Every enable then calls Refresh, which shows the Head1 sprite for State 0 and otherwise the boss
 * head with progress or finish visuals. Refresh also draws a line to the next node when that
 * node's State is above 0. Clicks on the rank or on the head send requests carrying the boss's
 * BattleID.
 */
using UnityEngine;
using System;

public class UnionRaidBossUI : MonoBehaviour
{
    public UISprite m_Line;
    public GameObject m_Dialog;
    public UILabel m_DialogValue;
    public GameObject m_RedPoint;
    public UILabel m_Level;
    public GameObject m_Finish;
    public UILabel m_NameL;
    public UILabel m_AttrAdd;
    public GameObject m_Rawards;
    public GameObject m_Rank;

    public GameObject m_Target;
    public GameObject m_Icon1;
    public UISprite m_Icon;
    public UISprite m_Quality;
    public GameObject m_Progress;
    public UILabel m_ProgressValue;
    public UISprite m_ProgressBar;

    public int m_Index = -1;
    public static int s_Index = 0;

    void Awake()
    {
        // The child paths must match the prefab's hierarchy; every widget except Head1 is looked
        // up under Head.
        m_Icon = transform.FindChild("Head").GetComponent<UISprite>();
        m_RedPoint = m_Icon.transform.FindChild("Point").gameObject;
        m_Quality = m_Icon.transform.FindChild("Quality").GetComponent<UISprite>();
        m_Level = m_Icon.transform.FindChild("Level").GetComponent<UILabel>();
        m_Finish = m_Icon.transform.FindChild("Finish").gameObject;
        m_NameL = m_Icon.transform.FindChild("Name").GetComponent<UILabel>();
        m_AttrAdd = m_Icon.transform.FindChild("AttrAdd").GetComponent<UILabel>();
        m_Rawards = m_Icon.transform.FindChild("Rewards").gameObject;
        m_Rank = m_Icon.transform.FindChild("Rank").gameObject;
        m_Progress = m_Icon.transform.FindChild("Progress").gameObject;
        m_ProgressValue = m_Progress.transform.FindChild("Value").GetComponent<UILabel>();
        m_ProgressBar = m_Progress.transform.FindChild("Bar").GetComponent<UISprite>();
        m_Dialog = m_Icon.transform.FindChild("Dialog").gameObject;
        m_DialogValue = m_Dialog.transform.FindChild("Achor/Label").GetComponent<UILabel>();

        m_Target = m_Icon.transform.FindChild("Bg/Target").gameObject;
        m_Line = m_Icon.transform.FindChild("Bg/Line").GetComponent<UISprite>();

        m_Icon1 = transform.FindChild("Head1").gameObject;


        UIEventListener.Get(m_Rank).onClick = OnRank;
        UIEventListener.Get(m_Icon.gameObject).onClick = OnRewards;
    }

    void OnEnable()
    {
        // The index is assigned once, so nodes are numbered in first-enable order. Position is x =
        // -180 + 220*i, and y drops 150 for odd i, so index 3 sits at (480, -150). The background
        // width becomes 220*count + 90, which is 970 after four nodes.
        if (m_Index == -1)
        {
            m_Index = s_Index++;
            transform.localPosition = new Vector3(-180 + 220 * m_Index, -150 * (m_Index % 2), 0);
            UnionRaidUIData.s_UnionRaidUI.m_BossPanelBg.width = 220 * s_Index + 90;
            name = m_Index.ToString();
        }

        Refresh();
    }

    void Refresh()
    {
        // Nodes past the end of the list hide themselves.
        if (m_Index >= UnionRaidUIData.s_UnionRaidBossInfos.Count)
        {
            gameObject.SetActive(false);
            return;
        }

        UnionRaidBossInfo info = UnionRaidUIData.s_UnionRaidBossInfos[m_Index];

        // State 0 shows only Head1 and returns before any line is drawn.
        if (info.State == 0)
        {
            m_Icon1.SetActive(true);
            m_Icon.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_Icon.gameObject.SetActive(true);
            m_Icon1.SetActive(false);

            battle_info battle = DataManager.GetBattleInfo(info.BattleID);
            // The battle_npc key is battle.id * 10000 + battle.group, so id 12 with group 3 gives
            // 120003.
            battle_npc npc = (battle_npc)DataManager.s_Battle_npc[battle.id * 10000 + battle.group];

            int bossID = 0;

            if (info.AddAttrType > 0 && info.AddAttrValue > 0)
            {
                m_AttrAdd.gameObject.SetActive(true);
                m_AttrAdd.text = UtilTools.GetProName(info.AddAttrType, false) + " :  " + UtilTools.GetProValue(info.AddAttrType, info.AddAttrValue, false, false, true, false);
            }
            else
            {
                m_AttrAdd.gameObject.SetActive(false);
            }

            // bossGridId is 1-based; a value of 0 leaves bossID at 0, which hides the node.
            if (npc.bossGridId > 0)
            {
                bossID = npc.npcs[npc.bossGridId - 1];
            }

            if (bossID > 0)
            {
                NpcData npcData = NpcDataManager.Instance().GetNpcData(bossID);
                m_Icon.spriteName = npcData.m_Icon.ToString();
                m_Quality.spriteName = UtilTools.GetHeadBGByQulity(npcData.m_Qulity);
                m_NameL.text = npcData.m_Name;
                m_Level.text = (m_Index + 1).ToString();

                if (info.State == 1)
                {
                    m_RedPoint.gameObject.SetActive(false);
                    m_Finish.SetActive(false);
                    m_Rawards.SetActive(false);
                    m_Progress.SetActive(true);

                    // Remaining life is computed in hundredths of a percent and clamped to
                    // 0..10000. LifePercent 3000 with m_MaxHp 8000 gives 3750, shown as 37.50%,
                    // and a bar width of 75*3750/10000 = 28 after integer division.
                    int percent = Mathf.RoundToInt(10000.0f * ((float)info.LifePercent / (float)npcData.m_MaxHp));
                    percent = Mathf.Clamp(percent, 0, 10000);
                    m_ProgressValue.text = (percent / 100).ToString() + "." + (percent % 100).ToString("00") + "%";
                    m_ProgressBar.width = 75 * percent / 10000;

                    m_DialogValue.text = battle.npcTalk;
                    m_Dialog.SetActive(true);

                }
                else
                {
                    // Finish is shown for State 2, and rewards only for State 2 when not yet
                    // rewarded; the red point follows Rewarded.
                    if (info.State == 2)
                    {
                        m_Finish.SetActive(true);
                    }
                    if (info.Rewarded || info.State != 2)
                    {
                        m_Rawards.SetActive(false);
                    }
                    else
                    {
                        m_Rawards.SetActive(true);
                    }

                    m_Progress.SetActive(false);
                    m_Dialog.SetActive(false);

                    if (info.Rewarded)
                    {
                        m_RedPoint.gameObject.SetActive(true);
                    }
                    else
                    {
                        m_RedPoint.gameObject.SetActive(false);
                    }
                }

            }
            else
            {
                gameObject.SetActive(false);
            }


            // The next position reuses the placement formula from OnEnable.
            if (m_Index + 1 < UnionRaidUIData.s_UnionRaidBossInfos.Count && UnionRaidUIData.s_UnionRaidBossInfos[m_Index + 1].State > 0)
            {
                m_Line.gameObject.SetActive(true);

                Vector3 pos1 = transform.localPosition;
                Vector3 pos2 = new Vector3(-180 + 220 * (m_Index + 1), -150 * ((m_Index + 1) % 2), 0);

                // Vector2.Angle is unsigned, so the sign is flipped when the next node is lower.
                // From index 0 (-180, 0) to index 1 (40, -150), the angle is about -34.3 degrees
                // and the width rounds 266.3 to 266.
                float angle = Vector2.Angle(pos2 - pos1, Vector2.right);
                if (pos2.y < pos1.y)
                {
                    angle = -angle;
                }

                float dis = Vector2.Distance(pos1, pos2);

                m_Line.transform.localEulerAngles = Vector3.forward * angle;
                m_Line.width = Mathf.RoundToInt(dis);
            }
            else
            {
                m_Line.gameObject.SetActive(false);
            }
        }


    }

    void OnRank(GameObject pObj)
    {
        UnionRaidBossInfo info = UnionRaidUIData.s_UnionRaidBossInfos[m_Index];

        // Proto 2005 is sent with this node's BattleID whatever its State.
        MessageSendManager.Instance().Send2005Proto(info.BattleID);
    }

    void OnRewards(GameObject pObj)
    {
        UnionRaidBossInfo info = UnionRaidUIData.s_UnionRaidBossInfos[m_Index];

        if (info.State > 0)
        {
            // The info is stored in s_SelectBossInfo before proto 2001 is sent.
            UnionRaidUIData.s_SelectBossInfo = info;

            MessageSendManager.Instance().Send2001Proto(info.BattleID);
        }
    }
}
