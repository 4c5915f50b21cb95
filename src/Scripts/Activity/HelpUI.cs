/*
 * Generic help popup whose title and text come either from a help config entry or straight from
 * the caller. SetInfo fills the labels and puts the scroll view back at its start. OnEnable plays
 * the opening scale tween each time the popup is shown. The close button plays the closing tweens,
 * whose fade hides the object when it ends, or hides it at once if there is no fade.
 */
using UnityEngine;

public class HelpUI : BaseUI
{
    #region UI组件
    private UILabel lb_Title;                           // lb_Title
    private UILabel lb_Content;                         // lb_Content
    private UIScrollView sv_ScrollView;                 // sv_ScrollView
    private GameObject go_CloseButton;                  // GameObject
    #endregion

    private TweenScale mOpenTweenScale;
    private TweenScale mCloseTweenScale;
    private TweenAlpha mCloseTweenAlp;

    void OnEnable()
    {
        OnOpenActivity();
    }

    public void SetInfo(HelpParam param)
    {
        UIInit("UIGameObject");

        // A help type other than None picks a config entry by its enum value; if that entry is
        // missing, both labels keep their previous text.
        if (param.helpType != EHelpType.None)
        {
            help_config_help config = help_configManager.GetSingleton().GetData((int)param.helpType);
            if (config != null)
            {
                lb_Content.text = config.description.Trim();
                // A config title of "0" means no title, so the label is cleared.
                if (!config.title.Equals("0"))
                {
                    lb_Title.text = config.title;
                }
                else
                {
                    lb_Title.text = string.Empty;
                }
            }
        }
        else
        {
            // Without a help type, the caller's title and content are shown as given, untrimmed.
            lb_Content.text = param.content;
            lb_Title.text = param.title;
        }
        // Resets scrolling so the new text does not open at an old offset.
        sv_ScrollView.ResetPosition();
    }

    void OnClickCloseBtn(GameObject go)
    {
        // The fade's finish callback from InitActivity closes the panel when the tweens end.
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.enabled = true;
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenScale.enabled = true;
            mCloseTweenScale.ResetToBeginning();
        }
        else
        {
            CloseActivityUI();
        }
    }

    // 开启活动时的动作
    private void OnOpenActivity()
    {
        // Keeps the closing tweens from running while the panel is open.
        if (mCloseTweenAlp != null)
        {
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenAlp.enabled = false;
            mCloseTweenScale.ResetToBeginning();
            mCloseTweenScale.enabled = false;
        }
        if (mOpenTweenScale != null)
        {
            mOpenTweenScale.enabled = true;
            mOpenTweenScale.ResetToBeginning();
        }
    }

    // 关闭活动界面
    private void CloseActivityUI()
    {
        gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    // 初始化活动参数
    private void InitActivity()
    {
        // First TweenScale is the opening tween and second the closing one, so component order
        // matters.
        TweenScale[] ts = gameObject.GetComponents<TweenScale>();
        if (ts != null && ts.Length > 0)
        {
            mOpenTweenScale = ts[0];
            if (ts.Length > 1)
            {
                mCloseTweenScale = ts[1];
                mCloseTweenScale.enabled = false;
            }
        }
        // Expects a TweenAlpha; it stays disabled until the close button starts it.
        mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
        mCloseTweenAlp.AddOnFinished(CloseActivityUI);
        mCloseTweenAlp.enabled = false;
    }

    public override void Init()
    {
        lb_Title = GetProperty<UILabel>("Title");
        lb_Content = GetProperty<UILabel>("Content");
        sv_ScrollView = GetProperty<UIScrollView>("ScrollView");
        go_CloseButton = GetProperty("CloseButton");
        UIEventListener listener = UIEventListener.Get(go_CloseButton);
        listener.onClick = OnClickCloseBtn;
        InitActivity();
    }
}
