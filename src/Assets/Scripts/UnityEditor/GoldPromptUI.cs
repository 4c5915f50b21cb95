/*
 * Popup that shows the hero's m_Gold value each time it is enabled and replays its opening tween.
 * While it is open, its background is moved under the popup's parent. The background is moved back
 * under the popup before UIManager closes the popup. Closing either runs the close tweens, whose
 * fade calls CloseVIPPromptUI when it ends, or closes at once when no fade tween is cached.
 */
using UnityEngine;

public class GoldPromptUI : MonoBehaviour 
{
	GameObject    mVIPPromptBG;
	GameObject    mVIPPromptWindow;
	GameObject    mCloseButton;
	UILabel    mCurrentVIPLevel;
	GameObject    mVIPPromptButton;
	TweenScale    mOpenTweenScale;
	TweenScale    mCloseTweenScale;
	TweenAlpha    mCloseTweenAlp;
	void Awake () 
	{		
		mVIPPromptBG      = transform.FindChild("VIPPromptBG").gameObject;
		mVIPPromptWindow   = transform.FindChild("VIPPromptWindow").gameObject;
		mCloseButton       = mVIPPromptWindow.transform.FindChild("VIPPromptCloseButton").gameObject;
		mCurrentVIPLevel = mVIPPromptWindow.transform.FindChild("CurrentVIPLabel/CurrentLevel").GetComponent<UILabel>();
		mVIPPromptButton   = mVIPPromptWindow.transform.FindChild("VIPPromptButton").gameObject;
		
		UIEventListener.Get(mCloseButton).onClick += OnClickClose;
		UIEventListener.Get (mVIPPromptButton).onClick += OnClickPrompt;

	}

	void InitVIPPromptUIPanel()
	{
		TweenScale[] scale = gameObject.GetComponents<TweenScale>();
		// Component order matters: the first TweenScale becomes the opening tween and the second,
		// if present, the closing one.
		if (scale != null && scale.Length > 0)
		{
			mOpenTweenScale = scale[0];
			if (scale.Length > 1)
			{
				this.mCloseTweenScale = scale[1];
				mCloseTweenScale.enabled = false;
			}
		}
		
		mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
		// The popup is closed only when the fade finishes, so the closing animation plays in full
		// first.
		mCloseTweenAlp.AddOnFinished(CloseVIPPromptUI);
		mCloseTweenAlp.enabled = false;
	}

	void OnEnable()
	{
		OnClickOpenVIPPrompt();
		mCurrentVIPLevel.text = HeroData.s_heroData.m_Gold.ToString();
	}
	
	void OnClickOpenVIPPrompt()
	{
		// The close tweens are rewound and paused so an earlier close does not play again over the
		// opening.
		if (mCloseTweenAlp != null)
		{
			this.mCloseTweenAlp.ResetToBeginning();
			this.mCloseTweenAlp.enabled = false;
			this.mCloseTweenScale.ResetToBeginning();
			this.mCloseTweenScale.enabled = false;		
		}
		
		if (mOpenTweenScale != null)
		{
			this.mOpenTweenScale.enabled = true;			
			this.mOpenTweenScale.ResetToBeginning();					
		}
		
		// With zero position and unit scale under the parent, the background is not scaled by the
		// popup's own scale tween.
		mVIPPromptBG.transform.parent   = transform.parent;
		mVIPPromptBG.transform.localPosition = Vector3.zero;
		mVIPPromptBG.transform.localScale    = Vector3.one;
	}

	void OnClickClose(GameObject _obj) 
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (mCloseTweenAlp != null)
		{
			this.mCloseTweenAlp.enabled = true;
			this.mCloseTweenAlp.ResetToBeginning();
			this.mCloseTweenScale.enabled = true;	
			this.mCloseTweenScale.ResetToBeginning();
		}
		else
		{
			mVIPPromptBG.transform.localPosition = Vector3.zero;
			CloseVIPPromptUI();
		}
	}
	void CloseVIPPromptUI()
	{
	  // Moving the background back under the popup before closing keeps it from staying behind
	  // under the parent.
	  mVIPPromptBG.transform.parent = transform;
	  UIManager.Instance().CloseUI(GAMEUI.UI_GOLDPROMPT, true, false);
	}

	void OnClickPrompt(GameObject obj)
	{
		// Sets flag 131072 on the main UI data, then closes the popup the same way
		// CloseVIPPromptUI does.
		MainUIData.Instance().SetFlag(131072, 0);
		mVIPPromptBG.transform.parent = transform;
		UIManager.Instance().CloseUI (GAMEUI.UI_GOLDPROMPT, true, false);
	}

}
