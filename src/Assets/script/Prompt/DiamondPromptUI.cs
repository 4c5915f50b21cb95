//钻石不足跳转UI
using UnityEngine;

public class DiamondPromptUI : MonoBehaviour {

	private GameObject mVIPPromptBG;//背景
	
	private GameObject mVIPPromptWindow;//窗体
	
	private GameObject mCloseButton;
	
	private UILabel mCurrentVIPLevel;//钻石数量标签

	private GameObject mVIPPromptButton;
	
	private TweenScale mOpenTweenScale;
	
	private TweenScale mCloseTweenScale;
	private TweenAlpha mCloseTweenAlp;

  
	/// <summary>
	/// Expects the child paths below and wires the close and prompt buttons.
	/// </summary>
	void Awake()
	{
		mVIPPromptBG = transform.FindChild("VIPPromptBG").gameObject;
		mVIPPromptWindow = transform.FindChild("VIPPromptWindow").gameObject;
		mCloseButton = mVIPPromptWindow.transform.FindChild("VIPPromptCloseButton").gameObject;
		mCurrentVIPLevel = mVIPPromptWindow.transform.FindChild("CurrentVIPLabel/CurrentLevel").GetComponent<UILabel>();
        mVIPPromptButton = mVIPPromptWindow.transform.FindChild("VIPPromptButton").gameObject;

		UIEventListener.Get(mCloseButton).onClick += OnClickClose;
		UIEventListener.Get(mVIPPromptButton).onClick += OnClickPrompt;
	}
	
	/// <summary>
	/// The first TweenScale on this object is the opening tween and the second is the closing one.
	/// The TweenAlpha's finish callback performs the actual close.
	/// </summary>
	void InitVIPPromptUIPanel()
	{
		TweenScale[] scale = gameObject.GetComponents<TweenScale>();
		if(scale != null && scale.Length > 0)
		{
			mOpenTweenScale = scale[0];
			if(scale.Length > 1)
			{
				mCloseTweenScale = scale[1];
				mCloseTweenScale.enabled = false;
			}
		}

		mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
		mCloseTweenAlp.AddOnFinished(CloseVIPPromptUI);
		mCloseTweenAlp.enabled = false;
	}

	void OnEnable()
	{
		OnClickOpenVIPPrompt();
	    // The label shows the hero's current diamond count each time the prompt opens.
	    mCurrentVIPLevel.text=HeroData.s_heroData.m_Diamond.ToString();
	}

	void OnClickOpenVIPPrompt()
	{
		// The closing scale tween is assumed to exist whenever the alpha tween does.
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
		// The background is moved to this object's parent, outside the scaling window;
		// CloseVIPPromptUI puts it back.
		mVIPPromptBG.transform.parent = transform.parent;
		mVIPPromptBG.transform.localPosition = Vector3.zero;
		mVIPPromptBG.transform.localScale = Vector3.one;

    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
	void OnClickClose(GameObject _obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// With tweens, the UI closes only when the alpha tween finishes; without them it closes at
		// once.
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
		    CloseVIPPromptUI();
		}
	}

	void CloseVIPPromptUI()
	{
		mVIPPromptBG.transform.parent = this.transform;
		UIManager.Instance().CloseUI(GAMEUI.UI_DIAMONDPROMPT, true, false);

    }

    //提示按钮
    void OnClickPrompt(GameObject obj)
    {
        // Opens the recharge screen, passing the activity UI and 0, then closes this prompt.
        GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY,0);
        CloseVIPPromptUI();
    }
}
