/*
 * Edits or shows the guild notice, depending on the static sType, which callers set before
 * enabling the panel. A value of 0 shows the input and a send button; any other value shows the
 * stored notice with a button that only closes. Sending only issues a request. Update then waits
 * for flag 64 from SociatyUIData. When the flag appears, it stores the typed text as the local
 * notice, confirms, hides the panel and clears the flag.
 */
using UnityEngine;

public class SociatyChangeInfoPanel :MonoBehaviour
{
	UIInput mInput;	
	UILabel mTitle;
	UILabel mInfo;
	UIEventListener mListener;
	UILabel mButtonLabel;
	
	public static int sType;
		
    void OnClickSend(GameObject obj)
    {
    	// Text must be 1 to 30 characters long; anything else shows a red popup and sends nothing.
    	if(mInput.value.Length > 30)
    	{
			PopMsgData.Instance().ShowPopMsg(TextIndex.Sociaty_WorldSayTooLong, Color.red ,2.0f);
			return ;
    	}
		if(mInput.value.Length == 0)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.Sociaty_WorldSayTooShort, Color.red ,2.0f);
			return ;
		}
		MessageSendManager.Instance().SendProto902(mInput.value);
    }
	
	void OnClickClose(GameObject obj)
	{
		gameObject.SetActive(false);
	}
	
	void Awake()
	{
		mInput = transform.FindChild("InfoInput").GetComponent<UIInput>();
		mTitle = transform.FindChild("Title").GetComponent<UILabel>();
		mInfo = transform.FindChild("ChangeLable1").GetComponent<UILabel>();
		mListener = transform.FindChild("Button").gameObject.AddComponent<UIEventListener>();
		mButtonLabel = transform.FindChild("Button/Label").GetComponent<UILabel>();
		transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
	}
	
	void OnEnable()
	{
		if(sType == 0)
		{
			mListener.onClick = OnClickSend;
			mInput.gameObject.SetActive(true);
			mTitle.text = TextIndex.SOCIATY_NOTICE;
			mInfo.text = TextIndex.INPUT_NOTICE;
			mButtonLabel.text = TextIndex.SOCIATY_SEND_NOTICE;
		}
		else
		{
			mListener.onClick = OnClickClose;
			mInput.gameObject.SetActive(false);
			mTitle.text = TextIndex.SOCIATY_NOTICE2;
			mInfo.text = HaveSociatyUIData.Instance().mSociatyItem.notice;
			mButtonLabel.text = TextIndex.KNOW;
		}
	}
	
	void Update()
	{
		if(SociatyUIData.Instance().CheckFlag(64, 0))
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.MESSAGEHANDLE_2225_2, Color.green, 2.0f);
			HaveSociatyUIData.Instance().mSociatyItem.notice = mInput.value;
			gameObject.SetActive(false);
			SociatyUIData.Instance().ClearFlag(64,0);
		}
	}
 }
