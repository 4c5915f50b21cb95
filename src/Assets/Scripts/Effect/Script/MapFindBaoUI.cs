/*
 * Runs the window, record and info panels of the box-finding activity. Awake finds the child
 * widgets by path and hooks their buttons. Update reads MapFindBaodUIData every frame to show the
 * chosen cell and its countdown. It also sends the open request when the countdown ends and
 * consumes the record and info flags. Pressing the window button starts the countdown for the
 * shown cell, and the server reply comes back through MapFindBaodUIData.RefreshFindBaoOpen.
 */
using System;
using UnityEngine;
using findbox;

public class MapFindBaoUI : MonoBehaviour
{
    public GameObject m_Window;
    public UILabel m_Text;
    public GameObject m_Btn;
    public UILabel m_BtnLabel;

    public GameObject m_Record;
    public UIScrollView m_ScrollView;
    public UILabel m_RecordText;
    public GameObject m_Close;

    public GameObject m_Info;
    public GameObject m_InfoClose;

    void Awake()
    {
        m_Window = transform.FindChild("Window").gameObject;
        m_Text = transform.FindChild("Window/Text").GetComponent<UILabel>();
        m_Btn = transform.FindChild("Window/OK").gameObject;
        m_BtnLabel = transform.FindChild("Window/OK/Label").GetComponent<UILabel>();

        m_Record = transform.FindChild("Record").gameObject;
        m_ScrollView = transform.FindChild("Record/Panel").GetComponent<UIScrollView>();
        m_RecordText = transform.FindChild("Record/Panel/Label").GetComponent<UILabel>();
        m_Close = transform.FindChild("Record/Close").gameObject;

        m_Info = transform.FindChild("Info").gameObject;
        m_InfoClose = transform.FindChild("Info/OK").gameObject;

        UIEventListener.Get(m_Btn).onClick = OnClickBtn;
        UIEventListener.Get(m_Close).onClick = OnClickClose;
        UIEventListener.Get(m_InfoClose).onClick = OnInfoClose;
    }

    void Update()
    {
        // While the map object is not active in the hierarchy, the panels are hidden and nothing
        // else runs, so a pending countdown is neither sent nor shown until it returns.
        if (!MapSystem.s_pTanBao.gameObject.activeInHierarchy)
        {
            m_Window.SetActive(false);
            m_Record.SetActive(false);
            return;
        }
        // Once s_Time seconds have passed since the button press, the request goes out with the
        // selected cell. The start time is then cleared so the request is sent only once.
        if (MapFindBaodUIData.s_StartSelectTime != -1 && Time.realtimeSinceStartup - MapFindBaodUIData.s_StartSelectTime >= MapFindBaodUIData.s_Time)
        {
            MessageSendManager.Instance().Send1281Proto(MapFindBaodUIData.s_SelectX, MapFindBaodUIData.s_SelectY);
            MapFindBaodUIData.s_StartSelectTime = -1;
        }

        if (MapFindBaodUIData.s_ShowX != -1 && MapFindBaodUIData.s_ShowY != -1)
        {
            m_Window.SetActive(true);
            m_Text.text = TextIndex.FIND_BAO_TEXT.Replace("{x}", MapFindBaodUIData.s_ShowX + "").Replace("{y}", MapFindBaodUIData.s_ShowY + "");
            if (MapFindBaodUIData.s_StartSelectTime != -1)
            {
                // Remaining time is s_Time minus the elapsed time, rounded to whole seconds.
                string tTime = UtilTools.GetTimeStr(Mathf.RoundToInt((MapFindBaodUIData.s_Time - Time.realtimeSinceStartup + MapFindBaodUIData.s_StartSelectTime)));
                m_BtnLabel.text = TextIndex.FIND_BAO_BTN2.Replace("{x}", tTime);
            }
            else
            {
                m_BtnLabel.text = TextIndex.FIND_BAO_BTN1;
            }
        }
        else
        {
            m_Window.SetActive(false);
        }

        if (MapFindBaodUIData.Instance().CheckFlag((int)EFlagValue.FindBaoRecord, 0))
        {
            MapFindBaodUIData.Instance().ClearFlag((int)EFlagValue.FindBaoRecord, 0);
            m_Record.SetActive(true);

            string tText = string.Empty;
            // Walks the history from last to first, so the newest entry appears at the top.
            for (int i = MapFindBaodUIData.s_HistoryItems.Count - 1; i >= 0; --i)
            {
                FindBoxHistoryItem item = MapFindBaodUIData.s_HistoryItems[i];
                tText += TextIndex.FIND_BAO_RECORD.Replace("{x}", item.x + "").Replace("{y}", item.y + "") + "\n\n";
                string itemMsg = MapFindBaodUIData.GetFindBoxText(item.textId);
                // Keeps the text after the first '|'; with no '|', IndexOf returns -1 and the
                // whole string is kept.
                itemMsg = itemMsg.Substring(itemMsg.IndexOf("|") + 1);
                tText += "       " + itemMsg + "\n\n";
            }
            m_RecordText.text = tText;

            // Width is fixed after pixel-perfect sizing so lines wrap at 370.
            m_RecordText.MakePixelPerfect();
            m_RecordText.width = 370;
        }

        if (MapFindBaodUIData.Instance().CheckFlag((int)EFlagValue.FindBaoInfo, 0))
        {
            MapFindBaodUIData.Instance().ClearFlag((int)EFlagValue.FindBaoInfo, 0);
            m_Info.SetActive(true);
        }
    }

    private void OnClickBtn(GameObject pObj)
    {
         // Only the first press starts a countdown. Copying the shown cell freezes the selection,
         // since map taps are ignored until the countdown ends.
         if (MapFindBaodUIData.s_StartSelectTime == -1)
         {
             MapFindBaodUIData.s_StartSelectTime = Time.realtimeSinceStartup;
             MapFindBaodUIData.s_SelectX = MapFindBaodUIData.s_ShowX;
             MapFindBaodUIData.s_SelectY = MapFindBaodUIData.s_ShowY;
         }
    }

    private void OnClickClose(GameObject pObj)
    {
        m_Record.SetActive(false);
    }

    void OnInfoClose(GameObject pObj)
    {
        m_Info.SetActive(false);
        // Closing the info panel follows up with the activity's help text in a cinematic dialog.
        UIManager.Instance().ShowCinemaDialog(TextIndex.FIND_BAO_INFO, null, null, true, 5f, false);
    }
}
