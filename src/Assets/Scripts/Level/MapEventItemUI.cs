/*
 * Fills and handles one row in a list of map events: a player's head, name, level, time, result
 * markers, resources, a replay button and a revenge button. Init must run before the row is used;
 * it looks up the child widgets on its first call and wires the Play and Revenge clicks. Play asks
 * the server for the stored video, and Revenge opens the shared confirmation dialog. On OK, the
 * record and actor ids are passed through ResLootUIData statics before the line-up screen opens.
 */
using System.Collections.Generic;
using UnityEngine;
public class MapEventItemUI : MonoBehaviour
{
    public UISprite     m_Icon;
    public UISprite     m_IconFrame;
    public UILabel      m_Level;
    public UILabel      m_NameLabel;
    public UILabel      m_Time;
    public GameObject   m_Play;
    public GameObject   m_Win;
    public GameObject   m_Fail;
    public GameObject   m_Revenge;
    public GameObject   m_RevengeFree;
    public UILabel       m_RevengeCost;

    public List<UISprite> m_ResSprite = new List<UISprite>();
    public List<UILabel>  m_ResCount = new List<UILabel>();
    public UILabel       m_ResLabel;

    public string       m_pName;
    public int          m_nActorID;
    public string       m_pVideoID = string.Empty;
    public string       m_pRecordID = string.Empty;

    public static int m_index;
    void OnEnable()
    {
    }
    public void Init()
    {
        if (m_Icon == null)
        {
            m_Icon = transform.FindChild("Head").GetComponent<UISprite>();
            m_IconFrame = transform.FindChild("Head/Sprite").GetComponent<UISprite>();
            m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
            m_NameLabel = transform.FindChild("Name").GetComponent<UILabel>();
            m_Time = transform.FindChild("Time").GetComponent<UILabel>();
            m_Play = transform.FindChild("Play").gameObject;
            m_Win = transform.FindChild("Win").gameObject;
            m_Fail = transform.FindChild("Lose").gameObject;

            m_ResLabel = transform.transform.FindChild("Res").GetComponent<UILabel>();
            // Every child of the Res label adds one sprite and its "Label" child to the two lists,
            // so equal indexes pair an icon with its count.
            m_ResSprite.Clear();
            m_ResCount.Clear();
            foreach (Transform item in m_ResLabel.transform)
            {
                m_ResSprite.Add(item.GetComponent<UISprite>());
                m_ResCount.Add(item.FindChild("Label").GetComponent<UILabel>());
            }
            

            m_Revenge = transform.FindChild("Revenge").gameObject;
            m_RevengeFree = m_Revenge.transform.FindChild("Free").gameObject;
            m_RevengeCost = m_Revenge.transform.FindChild("Cost").GetComponent<UILabel>();

            // Handlers read m_pVideoID, m_pRecordID, m_pName and m_nActorID at click time, not at
            // Init.
            UIEventListener.Get(m_Revenge).onClick = OnRevenge;
            UIEventListener.Get(m_Play).onClick = OnRecordPlay;
        }
    }

    public void OnRecordPlay( GameObject pObj )
    {
        if (m_pVideoID != string.Empty)
        {
            BattleManager.s_RecordInChat = false;
            // An empty video id makes the click do nothing.
            MessageSendManager.Instance().Send559Proto(m_pVideoID,4);
        }
    }
    public void OnRevenge(GameObject pObj)
    {
        if (m_pRecordID != string.Empty)
        {
            // The dialog is shared, so this row subscribes only for the current prompt; Revenge
            // removes the subscription once any button is pressed.
            ConfirmationUI.sConfirmationUI.clickEvent += Revenge;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.RESLOOTUI_REVENGE_TIP.Replace("{x}", m_pName)); 
        }
    }
    void Revenge(int id)
    {
        switch (id)
        {
            case 0://去复仇
                ResLootUIData.s_RecordID = m_pRecordID;
                ResLootUIData.s_ActorID = m_nActorID;
                LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromOtherCityFight(LevelUIData.Instance().s_LevelUI.MapRecordPanel);
                AudioManager.Instance().PlayUIAudio("ButtonOK");
                break;
        }
        // Unsubscribing on every answer, not just OK, keeps a later prompt from another row from
        // also calling this row's Revenge.
        ConfirmationUI.sConfirmationUI.clickEvent -= Revenge;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    public void OnDelete( GameObject pObj )
    {

    }
}
