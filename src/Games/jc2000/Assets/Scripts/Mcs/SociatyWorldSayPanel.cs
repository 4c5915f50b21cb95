/*
 * Lets the player post a world message carrying the guild name. OnEnable fills the title from a
 * template with the guild name and replays the open tween. Sending puts that title in front of the
 * typed text.
 */
using UnityEngine;

public class SociatyWorldSayPanel : MonoBehaviour 
{
    UILabel mTitle;
    UIInput mInput;
    TweenScale m_TweenScale = null;

    void OnClickSend(GameObject obj)
    {
        // Only the typed part is limited to 20 characters. Empty text passes and sends the title
        // alone.
        if(mInput.value.Length > 20)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.Sociaty_WorldSayTooLong, Color.red ,2.0f);
            return;
        }
        string temp = mInput.value;	
        MessageSendManager.Instance().SendProto930(mTitle.text + temp);
        gameObject.SetActive(false);
    }

    void Awake()
    {
        mTitle = transform.FindChild("Titile").GetComponent<UILabel>();
        mInput = transform.FindChild("InfoInput").GetComponent<UIInput>();
        transform.FindChild("Button").gameObject.AddComponent<UIEventListener>().onClick = OnClickSend;
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
        m_TweenScale = this.transform.GetComponent<TweenScale>();
    }

    void OnEnable()
    {
        // Replace swaps every "x" in the template, not just the first.
        mTitle.text = TextIndex.Sociaty_WorldSay.Replace("x", HaveSociatyUIData.Instance().mSociatyItem.name);

        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }

    void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }
}
