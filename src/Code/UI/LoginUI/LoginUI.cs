/*
 * Login screen controller. Start shows the platform panel, starts a platform login unless a
 * relogin or logout is pending, and wires the login button. Update polls static MPlatForm flags
 * each frame and sends gateway login data once a relogin is flagged. It also closes the waiting
 * overlay 3.5 seconds after a button press. Each enable replays the open scale tween.
 */
using UnityEngine;


public class LoginUI : MonoBehaviour {
	
	static GameObject UserNameText;
	static GameObject PassWordText;
	Transform m_platform;
	Transform m_default;
	
	GameObject enterGameButton;
	
	public TweenScale m_OpenTweenScale;
	public TweenScale m_CloseTweenScale;
	public TweenAlpha m_CloseTweenAlp;

	/// <summary>
	/// Timeout pair, set on a button press and reset on disable so a hidden screen does not keep a
	/// half-run timer.
	/// </summary>
	private bool bCheckWaiting = false;
	private float _CheckTime = 0.0f;

	// Use this for initialization
	void Awake () {
		GameManager.Instance().SendMessage("ReceivePlatFormMessage","100",SendMessageOptions.DontRequireReceiver);
	}

	void OnDisable()
	{
		bCheckWaiting = false;
		_CheckTime = 0.0f;
	}

	void Start(){
		m_platform=this.transform.Find("Platform");
		m_default=this.transform.Find("Default");
		
		m_platform.gameObject.SetActive(true);
		m_default.gameObject.SetActive(false);
			
		enterGameButton=m_platform.Find("LoginButton").gameObject;

		// Auto login only on a fresh visit; the logout flag is then cleared so a later Start logs
		// in again.
		if(!MPlatForm.s_IsReLogin && !MPlatForm.s_IsLogOut)
		{
			PlatFormManager.s_MyPlatForm.LogIn();
		}
		
		if(MPlatForm.s_IsLogOut)
		{
			MPlatForm.s_IsLogOut=false;
		}
		
		UIEventListener.Get(enterGameButton).onClick=OnClickEnterButton;
		AudioManager.Instance().PlaySceneMusic("Login");

		InitChatUIPanel();

	}
	
	private void InitChatUIPanel()
	{
		// The first TweenScale on the object is used as the open tween, and the second, if
		// present, as the close tween.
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
	
	// Update is called once per frame
	void Update () {
		
		if(MPlatForm.s_IsReLogin)
		{
			MPlatForm.s_IsReLogin=false;
			WaitingUIData.Instance().CloseWaitingUI();
			UserLogin.SendGateWayLoginData();
		}
		
		if(MPlatForm.s_IsLogOut)
		{
			MPlatForm.s_IsLogOut=false;
		}

		if(bCheckWaiting)
		{
			_CheckTime += Time.deltaTime;
			// Example: at 60 fps deltaTime is about 0.0167, so the overlay closes after roughly
			// 210 frames.
			if(_CheckTime > 3.5f)
			{
				WaitingUIData.Instance().CloseWaitingUI();
				bCheckWaiting = false;
				_CheckTime = 0.0f;
			}
		}
	}
	private void OnEnable()
	{
		// OnEnable runs before Start, so on the first enable only tweens already assigned in the
		// inspector can replay.
		OnClickZhanShuFlag();
	}
	private void OnClickEnterButton(GameObject g)
	{
		WaitingUIData.Instance().ShowWaitingUI();
		bCheckWaiting = true;
		_CheckTime = 0.0f;
		PlatFormManager.s_MyPlatForm.LogIn();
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
