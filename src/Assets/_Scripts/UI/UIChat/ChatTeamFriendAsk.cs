/*
 * Drives a 30-second cooldown for a chat friend-request button. The "Mark" sprite's fill shows the
 * time left, and a click sends a request for one role ID only when the cooldown has run out.
 */
using UnityEngine;

public class ChatTeamFriendAsk : MonoBehaviour
{

    int m_RoleID;
    UISprite m_Mark;
    /// <summary>
    /// Starts at 30, so clicks are ignored until SetInfo resets the timer to zero.
    /// </summary>
    float m_AddTime = 30.0f;

    public void SetInfo(int _ID)
    {
        m_RoleID = _ID;
        m_AddTime = 0.0f;
        if (m_Mark == null)
        {
            m_Mark = transform.FindChild("Mark").GetComponent<UISprite>();
        }
        m_Mark.fillAmount = 0.0f;
    }

    void OnClick()
    {
        if (m_AddTime <= 0)
        {
            // Reuses the shared ID list, so clearing it first makes the request hold only this
            // role.
            FriendUIData.Instance().mIDList.Clear();
            FriendUIData.Instance().mIDList.Add(m_RoleID);
            MessageSendManager.Instance().SendProto228(FriendUIData.Instance().mIDList);
            m_AddTime = 30.0f;
            m_Mark.fillAmount = 1.0f;
        }
    }


    void Update()
    {
        if (m_AddTime > 0)
        {
            m_AddTime -= Time.deltaTime;
            // Fill is the fraction of the cooldown left: with 15 seconds to go, 15/30 gives 0.5.
            m_Mark.fillAmount = m_AddTime / 30.0f;
        }
    }

}
