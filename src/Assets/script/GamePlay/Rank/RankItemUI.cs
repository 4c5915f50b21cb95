/*
 * One row of the rank list, identified by m_Key. For the Normal and ZhanLi rank types, a click
 * makes m_Key the current rank key. It then either raises flag 64, when player details for that
 * key are already cached, or requests them using the current rank id. For the daily and overall
 * battle-report types, a click on a row with a non-empty key opens an OK/cancel confirmation.
 * HandleMessage answers that confirmation and then unsubscribes itself.
 */
using UnityEngine;

public class RankItemUI : MonoBehaviour
{
    public UILabel    m_pPlayerRank;
    public UISprite   m_pPlayerIco;
    public UISprite   m_pPlayerQuality;
    public UILabel    m_pPlayerName;
    public UILabel    m_pPlayerLevel;
    public UILabel    m_pPlayerVip;
    public UILabel    m_pPlayerRecord;
    public UILabel    m_pPlayerScore;
    public GameObject m_pPlayerHero;
    public GameObject m_pPlayerHeroStar;
    public UISprite   m_pPlayerHeroIcon;
    public UISprite   m_pPlayerHeroQuality;
    public UILabel    m_pPlayerHeroLevel;
    public UISprite   m_pPlayerUnion;
    public UILabel    m_pMineRank;
    public UISprite   m_pMineRankSprite;

    public string     m_Key;

    void OnClick()
    {
        if (RankListUIData.Instance().m_nRankType == RankType.Normal || RankListUIData.Instance().m_nRankType == RankType.ZhanLi)
        {
            RankListUIData.Instance().m_curRankKey = m_Key;
            if (RankListUIData.Instance().m_pPlayerDetails[m_Key] != null)
            {
                RankListUIData.Instance().SetFlag(64);
            }
            else 
            {
                MessageSendManager.Instance().Send1101Proto(RankListUIData.Instance().m_curRankID, m_Key);
            }
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
        else if (RankListUIData.Instance().m_nRankType == RankType.DayZhanBao || RankListUIData.Instance().m_nRankType == RankType.ZongZhanBao)
        {
            if (m_Key != string.Empty)
            {
                // The handler is added here and removed in HandleMessage after any answer, so one
                // answer is handled once by this row.
                ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CHATUSERUI_144_0, 0, null); 
            }
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
    }
    public void HandleMessage(int id)
    {
        switch (id)
        {
            // Only button id 0 sends the record request with type 5 and sets
            // BattleManager.s_RecordInChat. Any other id just unsubscribes.
            case 0:
                MessageSendManager.Instance().Send559Proto(this.m_Key, 5);
                BattleManager.s_RecordInChat = true;
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
    
}
