/*
 * Runs the VIP prompt popup. Awake finds its widgets, picks up the open and close tweens and wires
 * the two buttons. Each enable replays the open scale tween, moves the background out to the
 * parent and shows the current VIP level. Update copies the description from VIPPromptUIData
 * whenever that data flags new text. Closing plays the close tweens, and the alpha tween's finish
 * callback puts the background back and closes the UI through UIManager.
 */
using UnityEngine;

public class VIPPromptUI : MonoBehaviour
{

	private GameObject mVIPPromptBG;
	private GameObject mVIPPromptWindow;
	private GameObject mCloseButton;
	private UILabel mCurrentVIPLevel;
	private GameObject mVIPPromptButton;
	private UILabel mDescVIPInfo;
	
	private TweenScale mOpenTweenScale;
	private TweenScale mCloseTweenScale;
	private TweenAlpha mCloseTweenAlp;
	
	private void Awake()
	{
		mVIPPromptBG = this.transform.FindChild ("VIPPromptBG").gameObject;
		mVIPPromptWindow = this.transform.FindChild ("VIPPromptWindow").gameObject;
		mCloseButton = mVIPPromptWindow.transform.FindChild ("VIPPromptCloseButton").gameObject;
		mCurrentVIPLevel = mVIPPromptWindow.transform.FindChild ("CurrentVIPLabel/CurrentLevel").GetComponent<UILabel>();
		mVIPPromptButton = mVIPPromptWindow.transform.FindChild ("VIPPromptButton").gameObject;
		mDescVIPInfo = mVIPPromptWindow.transform.FindChild ("VIPPromptLabel").GetComponent<UILabel>();
		
		InitVIPPromptUIPanel ();
		
		UIEventListener.Get (mCloseButton).onClick += OnClickClose;
		UIEventListener.Get (mVIPPromptButton).onClick += OnClickPrompt;
	}
	
	private void InitVIPPromptUIPanel()
	{
		// The first TweenScale on this object opens the window and the second closes it, so
		// component order on the object matters; the close tweens start disabled.
		TweenScale[] scales = this.gameObject.GetComponents<TweenScale> ();
		if(scales != null && scales.Length > 0)
		{
			mOpenTweenScale = scales[0];
			if(scales.Length > 1)
			{
				mCloseTweenScale = scales[1];
				mCloseTweenScale.enabled = false;
			}
		}
		mCloseTweenAlp = this.gameObject.GetComponent<TweenAlpha> ();
		mCloseTweenAlp.AddOnFinished (CloseVIPPromptUI);
		mCloseTweenAlp.enabled = false;
	}
	
	private void OnEnable()
	{
		OnClickOpenVIPPrompt ();
		mCurrentVIPLevel.text = RechargeUIData.Instance().vipLevel.ToString();
	}
	
	private void Update ()
	{
		if(VIPPromptUIData.Instance().isGetData)
		{
			mDescVIPInfo.text = VIPPromptUIData.Instance().vipDescInfo;
			VIPPromptUIData.Instance().isGetData = false;
		}
	}
	 
	private void OnClickOpenVIPPrompt()
	{
		if(mCloseTweenAlp != null)
		{
			mCloseTweenAlp.ResetToBeginning();
			mCloseTweenAlp.enabled = false;
			
			mCloseTweenScale.ResetToBeginning();
			mCloseTweenScale.enabled = false;
		}
		
		if(mOpenTweenScale != null)
		{
			mOpenTweenScale.enabled = true;
			mOpenTweenScale.ResetToBeginning();
		}
		
		
		// Moving the background up to this object's parent takes it out from under the tweens on
		// this object, so the scale animation does not resize it.
		mVIPPromptBG.transform.parent = this.transform.parent;
		mVIPPromptBG.transform.localPosition = Vector3.zero;
		mVIPPromptBG.transform.localScale = Vector3.one;
	}
	
	private void OnClickClose(GameObject _obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		
		if(mCloseTweenAlp != null)
		{
			mCloseTweenAlp.enabled = true;
			mCloseTweenAlp.ResetToBeginning();
			
			mCloseTweenScale.enabled = true;
			mCloseTweenScale.ResetToBeginning();
		}
		else
		{
			mVIPPromptBG.transform.localPosition = Vector3.zero;
			CloseVIPPromptUI ();
		}
	}
	
	private void CloseVIPPromptUI()
	{
		// Puts the background back under this object before the UI is closed, undoing the move
		// made on open.
		mVIPPromptBG.transform.parent = this.transform;
		UIManager.Instance().CloseUI(GAMEUI.UI_VIPPROMPT,true);
	}
	
	private void OnClickPrompt(GameObject obj)
	{
		GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY,1);
		CloseVIPPromptUI ();
	}
}
