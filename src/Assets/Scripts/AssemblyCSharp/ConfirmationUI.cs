/*
 * Drives one modal confirmation dialog. Awake finds its parts by child name, wires each button to
 * OK, Canel or OnClickCloseBtn, stores the static instance and hides the object. Show records the
 * function id and optional server command, picks one of three button panels, and sets the texts
 * and layer. A click plays a sound, starts Close, and then reports through clickEvent: OK passes
 * the stored id or sends the server command instead, Cancel passes -1 and the close button passes
 * -2. Close either plays the close tweens, whose alpha tween calls FinalClose when it finishes, or
 * calls FinalClose at once to hide the dialog and restore the panel depth.
 */
using System;
using UnityEngine;

public class ConfirmationUI : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the last instance that woke, and callers reach the dialog through it.
    /// </summary>
    public static ConfirmationUI sConfirmationUI;
    public delegate void OnClickDelegate(int id);
    public enum ButtonID { BUT_OK = 0 } // OK hands back the function id Show got (0 when none); Cancel -1, close -2
    UILabel mDec;
    /// <summary>
    /// Rich-text body used instead of mDec whenever Show gets a non-empty server command.
    /// </summary>
    RichTextProcessing mDes;
    GameObject mType1Panel;
    GameObject mType2Panel;
    GameObject mType3Panel;
    GameObject mCloseButton;
    ConfirmationType mType;
    UILabel mOKLable;
    UILabel mCancleLable;
    UILabel mTitlelabel;
    /// <summary>
    /// Id given to Show and passed back to handlers when OK is clicked and there is no server
    /// command.
    /// </summary>
    int mFunctionID;
    UIPanel mPanel;
    /// <summary>
    /// FinalClose restores this depth, so a depth set through SetPanelDepth lasts only until the
    /// dialog closes.
    /// </summary>
    int mPanelDepth = 101;
    TweenScale m_OpenTweenScale;
    TweenScale m_CloseTweenScale;
    TweenAlpha m_CloseTweenAlp;
    /// <summary>
    /// A non-empty value makes OK send a server request instead of calling the handlers.
    /// </summary>
    string mServerCmd;
    OnClickDelegate ko;

    /// <summary>
    /// Show never clears handlers, so each subscriber stays attached and gets every later click
    /// until it is removed here.
    /// </summary>
    public event OnClickDelegate clickEvent
    {
        add { ko += value; }
        remove { ko -= value; }
    }

    /// <summary>
    /// Caches the UIPanel on first use; FinalClose restores the depth only once this cache exists.
    /// </summary>
    public void SetPanelDepth(int Depth)
    {
        if (mPanel == null)
        {
            mPanel = gameObject.GetComponent<UIPanel>();
        }
        mPanel.depth = Depth;
    }
    void OnEnable()
    {

    }
    void Awake()
    {
        sConfirmationUI = this;

        // Children are matched by exact name, and if two share a name the later one in the list
        // wins. GetComponentsInChildren without includeInactive skips inactive children, so the
        // named parts must be active when Awake runs.
        Transform[] UI_Root_Transfrom = gameObject.GetComponentsInChildren<Transform>();

        mTitlelabel = gameObject.transform.FindChild("Title").GetComponent<UILabel>();

        int UI_Root_Child_Count = UI_Root_Transfrom.Length;

        for (var i = 0; i < UI_Root_Child_Count; i++)
        {
            if (UI_Root_Transfrom[i].name.Equals("Des"))
            {
                mDec = UI_Root_Transfrom[i].GetComponent<UILabel>();
            }
            else if (UI_Root_Transfrom[i].name.Equals("Des2"))
            {
                // The rich-text component is added here, and its line height and centring are set
                // once for all later SetContent calls.
                mDes = UI_Root_Transfrom[i].gameObject.AddComponent<RichTextProcessing>();
                mDes.SetLineHight(18);
                mDes.SetSortCenter(true);
            }
            else if (UI_Root_Transfrom[i].name.Equals("TypePanel1"))
            {
                mType1Panel = UI_Root_Transfrom[i].gameObject;
                GameObject obj = mType1Panel.gameObject.transform.FindChild("OK").gameObject;
                mOKLable = obj.GetComponentInChildren<UILabel>();
                UIEventListener listen = obj.GetComponent<UIEventListener>();
                if (listen == null)
                    listen = obj.AddComponent<UIEventListener>();
                // These are OK and Cancel of the two-button panel; the single-button panels below
                // also route to OK.
                listen.onClick = OK;

                obj = mType1Panel.gameObject.transform.FindChild("Cancle").gameObject;
                mCancleLable = obj.GetComponentInChildren<UILabel>();
                listen = obj.GetComponent<UIEventListener>();
                if (listen == null)
                    listen = obj.AddComponent<UIEventListener>();
                listen.onClick = Canel;

                mType1Panel.gameObject.SetActive(false);
            }
            else if (UI_Root_Transfrom[i].name.Equals("TypePanel2"))
            {
                mType2Panel = UI_Root_Transfrom[i].gameObject;
                GameObject obj = mType2Panel.gameObject.transform.FindChild("OK").gameObject;
                UIEventListener listen = obj.GetComponent<UIEventListener>();
                if (listen == null)
                    listen = obj.AddComponent<UIEventListener>();
                listen.onClick = OK;
                mType2Panel.gameObject.SetActive(false);
            }
            else if (UI_Root_Transfrom[i].name.Equals("TypePanel3"))
            {
                mType3Panel = UI_Root_Transfrom[i].gameObject;
                GameObject obj = mType3Panel.gameObject.transform.FindChild("Continue").gameObject;
                UIEventListener listen = obj.GetComponent<UIEventListener>();
                if (listen == null)
                    listen = obj.AddComponent<UIEventListener>();
                listen.onClick = OK;
                mType3Panel.gameObject.SetActive(false);
            }
            else if (UI_Root_Transfrom[i].name.Equals("CloseButton"))
            {
                mCloseButton = UI_Root_Transfrom[i].gameObject;
                var eventListener = UIEventListener.Get(mCloseButton);
                eventListener.onClick = OnClickCloseBtn;
            }
        }

        // Component order matters: the first TweenScale plays on open, and a second one, if
        // present, is the close scale and starts disabled.
        var scales = transform.GetComponents<TweenScale>();
        if (scales != null && scales.Length > 0)
        {
            this.m_OpenTweenScale = scales[0];
            if (scales.Length > 1)
            {
                this.m_CloseTweenScale = scales[1];
                this.m_CloseTweenScale.enabled = false;
            }
        }

        this.m_CloseTweenAlp = transform.GetComponent<TweenAlpha>();
        if (this.m_CloseTweenAlp != null)
        {
            // FinalClose runs when the close alpha tween finishes, so hiding waits for the
            // animation.
            this.m_CloseTweenAlp.AddOnFinished(FinalClose);
            this.m_CloseTweenAlp.enabled = false;
        }

        // Starts hidden until Show activates it.
        gameObject.SetActive(false);
    }
    /// <summary>
    /// With a close alpha tween the object stays active until that tween finishes; without one it
    /// is hidden at once. Click handlers call this before reporting, so a handler runs while the
    /// close animation still plays, or after hiding when there is no tween.
    /// </summary>
    public void Close()
    {
        if (this.m_CloseTweenAlp != null)
        {
            this.m_CloseTweenAlp.enabled = true;
            this.m_CloseTweenAlp.ResetToBeginning();

            this.m_CloseTweenScale.enabled = true;
            this.m_CloseTweenScale.ResetToBeginning();
        }
        else
        {
            FinalClose();
        }
    }

    public void FinalClose()
    {
        gameObject.SetActive(false);
        if (mPanel != null)
        {
            mPanel.depth = mPanelDepth;
        }
    }

    /// <summary>
    /// When nobody listens and a guide is running, OK only ends the guide. Otherwise a stored
    /// server command is sent as a command 8 request carrying that string and the handlers are not
    /// called; only without a command do they receive mFunctionID.
    /// </summary>
    public void OK(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Close();
        if (ko == null && GuideManager.CheckGuideRuning())
        {
            GuideManager.sGuideManager.SetGuideOver();
        }
        else
        {
            if (!string.IsNullOrEmpty(mServerCmd))
            {
                MessageObject msgObj = MessageObject.GetMessageObject();
                msgObj.CmdID = 8;
                common.C0008_ConfirmVerifyReqMessage rmb = new common.C0008_ConfirmVerifyReqMessage();
                rmb.param = mServerCmd;
                msgObj.Obj = rmb;
                NetManger.Instance().AddHttpMsg(msgObj, NetType.Http_Normal);
            }
            else
            {
                if (ko != null)
                    ko(mFunctionID);
            }
        }
    }

    /// <summary>
    /// Reports -1 to every handler and, unlike OK, ignores the server command and guide state.
    /// </summary>
    public void Canel(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Close();
        if (ko != null)
            ko(-1);
    }

    /// <summary>
    /// Reports -2; the button is visible only when Show was called with showCloseBtn true.
    /// </summary>
    public void OnClickCloseBtn(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        Close();
        if (ko != null)
            ko(-2);
    }

    /// <summary>
    /// Affects only the plain label, not the rich-text body used with server commands.
    /// </summary>
    public void SetLabelAlignment(NGUIText.Alignment type)
    {
        mDec.alignment = type;
    }

    /// <summary>
    /// Each call overwrites the id, server command, texts and visible panel, so optional arguments
    /// that are left out fall back to defaults instead of keeping earlier values.
    /// </summary>
    public void Show(ConfirmationType type, string dec, int functionID = 0, string name = null, string name2 = null, bool showCloseBtn = false, string title = null, bool inNet = false, string ServerCmd = "")
    {
        mFunctionID = functionID;
        mServerCmd = ServerCmd;
        gameObject.SetActive(true);
        // Resetting and disabling the close tweens cancels a close still in flight, so its finish
        // cannot hide a dialog shown again from inside a click handler.
        if (this.m_CloseTweenAlp != null)
        {
            this.m_CloseTweenAlp.ResetToBeginning();
            this.m_CloseTweenAlp.enabled = false;

            this.m_CloseTweenScale.ResetToBeginning();
            this.m_CloseTweenScale.enabled = false;
        }
        if (this.m_OpenTweenScale != null)
        {
            this.m_OpenTweenScale.enabled = true;
            this.m_OpenTweenScale.ResetToBeginning();
        }
        // Plain text goes to mDec; when a server command is present, the rich-text body renders
        // the text instead.
        if (string.IsNullOrEmpty(mServerCmd))
        {
            mDec.text = dec;
            mDec.gameObject.SetActive(true);
            mDes.gameObject.SetActive(false);
        }
        else
        {
            mDec.gameObject.SetActive(false);
            mDes.gameObject.SetActive(true);
            mDes.SetContent(dec);
        }
        mType = type;
        // A type outside the three handled here leaves panel visibility as the previous call set
        // it.
        if (type == ConfirmationType.OK)
        {
            mType1Panel.gameObject.SetActive(false);
            mType2Panel.gameObject.SetActive(true);
            mType3Panel.gameObject.SetActive(false);
        }
        else if (type == ConfirmationType.OK_And_Canel)
        {
            mType1Panel.gameObject.SetActive(true);
            mType2Panel.gameObject.SetActive(false);
            mType3Panel.gameObject.SetActive(false);

            // A null or empty name gives the default OK text. For name2 only null gives the
            // default, so an empty string blanks the Cancel label.
            if (name != null)
            {
                if (name.Length == 0)
                {
                    mOKLable.text = TextIndex.CONFIRMATIONUI_194_0;
                }
                else
                {
                    mOKLable.text = name;
                }
            }
            else
            {
                mOKLable.text = TextIndex.CONFIRMATIONUI_194_0;
            }
            if (name2 != null)
            {
                mCancleLable.text = name2;
            }
            else
            {
                mCancleLable.text = TextIndex.BUILDINGMETHOD_344_2;
            }
        }
        else if (type == ConfirmationType.Content_And_Title)
        {
            mType1Panel.gameObject.SetActive(false);
            mType2Panel.gameObject.SetActive(false);
            mType3Panel.gameObject.SetActive(true);
        }

        // Null and empty titles both fall back to the default title.
        if (title != null)
        {
            if (title.Length == 0)
            {
                mTitlelabel.text = TextIndex.CONFIRMATIONUI_TITLE;
            }
            else
            {
                mTitlelabel.text = title;
            }
        }
        else
        {
            mTitlelabel.text = TextIndex.CONFIRMATIONUI_TITLE;
        }

        mCloseButton.SetActive(showCloseBtn);

        // During a guide, inNet picks layer 20 or 13. Outside a guide the layer is forced to 20,
        // and ChangeLayer is skipped when it is already 20.
        if (GuideManager.CheckGuideRuning())
        {
            if (inNet)
            {
                MainUIData.Instance().ChangeLayer(gameObject, 20);
            }
            else
            {
                MainUIData.Instance().ChangeLayer(gameObject, 13);
            }
        }
        else
        {
            if (gameObject.layer != 20)
            {
                MainUIData.Instance().ChangeLayer(gameObject, 20);
            }
        }
    }
}
