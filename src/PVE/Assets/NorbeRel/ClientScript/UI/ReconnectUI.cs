/*
 * Shows a reconnect prompt whose button resends the request recorded by WaitingUIData and then
 * reopens the wait overlay. The static count chooses the button label and, for request ID 101,
 * alternates whether the overlay reopens.
 */
using UnityEngine;

public class ReconnectUI : MonoBehaviour {

    GameObject m_ReconnectButton;
    GameObject m_ReconnectExitButton;
    GameObject m_ReconnectLabel;

    public static int count = 0; 


    void Start()
    {
    }

    void OnEnable()
    {
        // Buttons are bound on the first enable only; later enables just refresh the label.
        if (m_ReconnectButton == null)
        {
            m_ReconnectButton = transform.FindChild("Contents/Button").gameObject;
            UIEventListener m_UIEvent = UIEventListener.Get(m_ReconnectButton);
            m_UIEvent.onClick = OnClickReconnectButton;

            m_ReconnectLabel = m_ReconnectButton.transform.Find("Label").gameObject;

            m_ReconnectExitButton = transform.FindChild("Contents/Exit").gameObject;
            m_UIEvent = UIEventListener.Get(m_ReconnectExitButton);
            m_UIEvent.onClick = OnClickExit;
        }

        if (count == 0)
        {
            m_ReconnectLabel.GetComponent<UILabel>().text = TextIndex.RECONNECTUI_31_0;
        }
        else
        {
            m_ReconnectLabel.GetComponent<UILabel>().text = TextIndex.POSTBOXUI_294_0;
        }
    }
    void OnClickExit(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        this.gameObject.SetActive(false);
    }

    void OnClickReconnectButton(GameObject Button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // In s_Type 0 the message object is resent only when it carries a payload; in the other
        // mode the gateway message is resent.
        if (WaitingUIData.s_Type == 0)
        {
            if (WaitingUIData.s_WaitingUIBackupData != null && WaitingUIData.s_WaitingUIBackupData.Obj != null)
                NetManger.Instance().GetHttpManager().AddBackUpHttpMsg(WaitingUIData.s_WaitingUIBackupData);
        }
        else
        {
            if (WaitingUIData.s_GatewayMessage != null)
                NetManger.Instance().GetHttpManager().AddBackUpGatewayHttpMsg(WaitingUIData.s_GatewayMessage);
        }
        this.gameObject.SetActive(false);

        // For ID 101 the count toggles. A click at 0 raises it to 1 and reopens the overlay, and
        // the next click resets it to 0 without reopening. Any other ID always reopens the
        // overlay.
        if (WaitingUIData.WaitingProtoID == 101)
        {
            if (count == 1)
            {
                count = 0;
            }
            else
            {
                count++;
                UIManager.Instance().ShowWaiting(0.2f);
            }
        }
        else
        {
            UIManager.Instance().ShowWaiting(0.2f);
        }

        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
