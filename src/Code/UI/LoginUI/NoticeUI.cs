/*
 * Notice dialog. Awake loads the title and content from the stored notice JSON into labels and
 * attaches a RichTextProcessing to the sub panel. In login or logout states the content comes from
 * that JSON, and the confirm button moves on to the reading screen. In any other state OnEnable
 * shows the in-game notice text and confirm just closes the dialog. Each enable replays the open
 * tween.
 */
using UnityEngine;

public class NoticeUI : MonoBehaviour {
	
	private GameObject NoticeText;
	private GameObject AffirmButton;
	
	private GameObject TagLabel;
	private GameObject TitleLabel;

	private GameObject SubPanel;
	
	/// <summary>
	/// Marks that Awake finished; OnEnable checks it before parsing the notice JSON again.
	/// </summary>
	private bool m_InitOver= false;
	public TweenScale m_OpenTweenScale;
	public TweenScale m_CloseTweenScale;
	public TweenAlpha m_CloseTweenAlp;
	// Use this for initialization
	void Awake () {
		UIManager.Instance().CloseWaiting();
		NoticeText=transform.FindChild("Quest Log/SubPanel/NoticeText").gameObject;
		AffirmButton=transform.Find("AffirmButton").gameObject;
		TitleLabel=transform.Find("TitleLabel").gameObject;

		UIEventListener.Get(AffirmButton).onClick=OnClickAffirmButton;

		LitJson.JsonData jdata = LitJson.JsonMapper.ToObject(NoticeUIData.s_NoticeMsg);

		SubPanel=transform.FindChild("Quest Log/SubPanel").gameObject;

		TitleLabel.GetComponent<UILabel>().text=jdata["title"].ToString();
		NoticeText.GetComponent<UILabel>().text=jdata["content"].ToString();
		// Added only here, and OnEnable finds it through GetComponent, so OnEnable depends on
		// Awake having attached it.
		RichTextProcessing rp = SubPanel.AddComponent<RichTextProcessing>();

		if (GameStateManager.s_CurGameState == GAMESTATE.LOGIN || GameStateManager.s_CurGameState == GAMESTATE.LOGOUT)
		{
			rp.SetContent(jdata["content"].ToString());
		}

		m_InitOver=true;

	}

	void Start () {
		InitChatUIPanel();
	}

	private void InitChatUIPanel()
	{
		TweenScale[] tweenScales = this.gameObject.GetComponents<TweenScale>();
		if(tweenScales != null && tweenScales.Length > 0 )
		{
			m_OpenTweenScale = tweenScales[0];
			if(tweenScales.Length > 1)
			{
				m_CloseTweenScale  = tweenScales[1];
				m_CloseTweenScale.enabled = false;
			}
		}
		m_CloseTweenAlp = this.gameObject.GetComponent<TweenAlpha>();
		m_CloseTweenAlp.enabled = false;
	}
	private void OnEnable()
	{
		OnClickZhanShuFlag();

		// Outside login and logout, the stored game notice text replaces the login notice content.
		if (GameStateManager.s_CurGameState != GAMESTATE.LOGIN && GameStateManager.s_CurGameState !=GAMESTATE.LOGOUT)
		{
			SubPanel.GetComponent<RichTextProcessing>().SetContent(NoticeUIData.s_GameNoticeDes);
		}
		else if (m_InitOver)
		{
			LitJson.JsonData jdata = LitJson.JsonMapper.ToObject(NoticeUIData.s_NoticeMsg);
			SubPanel.GetComponent<RichTextProcessing>().SetContent(jdata["content"].ToString());
		}
	}
	
	private void OnClickAffirmButton(GameObject g)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if ( GameStateManager.s_CurGameState == GAMESTATE.LOGIN || GameStateManager.s_CurGameState == GAMESTATE.LOGOUT)
		{
			NoticeUIData.ShowRegisterUI();
		}
		else
		{
			UIManager.Instance().CloseUI(GAMEUI.UI_NOTICE);
		}
		
	}

	public void OnClickZhanShuFlag()
	{
		if(m_CloseTweenAlp != null)
		{
			m_CloseTweenAlp.ResetToBeginning();
			m_CloseTweenAlp.enabled = false;
			m_CloseTweenScale.ResetToBeginning();
			m_CloseTweenScale.enabled = false;
		}
		
		if(m_OpenTweenScale != null)
		{
			m_OpenTweenScale.enabled = true;
			m_OpenTweenScale.ResetToBeginning();
		}
	}
}
