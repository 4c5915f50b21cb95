/*
 * Fills one leaderboard row. Init looks up the row's label and sprite widgets by child path, and
 * SetRank copies one LimitLotteryData.rankList entry into them and asks the rank grid to lay
 * itself out again. Init must run before SetRank.
 */
using UnityEngine;

public class TimeLimitLotteryScoll : MonoBehaviour
{
    /// <summary>
    /// These fields are static, so every row shares them: each Init overwrites them with its own
    /// row's widgets, and SetRank writes to whichever row ran Init last.
    /// </summary>
    static public UILabel m_pPlayerRank;         //玩家名次
    static public UISprite m_pPlayerIco;         //头像icon
    static public UISprite m_pPlayerQuality;         //头像边框   
    static public UITable m_pPlayerTable;
    static public UILabel m_pPlayerName;         //玩家姓名
    static public UILabel m_pPlayerLevel;        //玩家等级
    static public UILabel m_pPlayerScore;        //玩家积分

    public void Init()
    {
        m_pPlayerRank = transform.FindChild("Rank").gameObject.GetComponent<UILabel>();
        m_pPlayerIco = transform.FindChild("Head").gameObject.GetComponent<UISprite>();
        m_pPlayerQuality = m_pPlayerIco.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
        m_pPlayerTable = transform.FindChild("Table").gameObject.GetComponent<UITable>();
        m_pPlayerName = m_pPlayerTable.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        m_pPlayerLevel = m_pPlayerName.transform.FindChild("Level").gameObject.GetComponent<UILabel>();
        m_pPlayerScore = m_pPlayerTable.transform.FindChild("Score/Value").gameObject.GetComponent<UILabel>();
    }

    public void SetRank(int index)
    {
        index = 0; //进入排行榜界面时要求的
        // Whatever index is passed, rankList[0] is shown, and an empty rankList makes this line
        // throw. Prefixing string.Empty turns each numeric field into text.
        m_pPlayerIco.spriteName = string.Empty + LimitLotteryData.Instance().rankList[index].icons;
        m_pPlayerQuality.spriteName = string.Empty + LimitLotteryData.Instance().rankList[index].iconsFrame;
        m_pPlayerLevel.text = string.Empty + LimitLotteryData.Instance().rankList[index].level;
        m_pPlayerRank.text = string.Empty + LimitLotteryData.Instance().rankList[index].rank;
        m_pPlayerName.text = LimitLotteryData.Instance().rankList[index].roleName;
        m_pPlayerScore.text = string.Empty + LimitLotteryData.Instance().rankList[index].point;
        // Setting repositionNow makes the UIGrid rearrange its children on its next update, which
        // places the new row.
        TimeLimitLottery.m_RankTable.GetComponent<UIGrid>().repositionNow = true;
    }
}
