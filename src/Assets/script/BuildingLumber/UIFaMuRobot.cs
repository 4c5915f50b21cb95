/*
 * Popup for hiring a lumber robot. Each time it is enabled it replays its open tween and shows the
 * hires left, the diamond cost and the output from LumberDataManager. The hire button checks the
 * hires left and the diamond balance before it sends the hire request. When
 * FaMuFlag.EmolpoyeeSuccess is raised, Update shows a confirmation and hides the popup; clicking
 * the confirmation reopens it, so OnEnable redraws the new figures. Closing plays the close
 * tweens, and the alpha tween calls FinalClose when it finishes.
 */
using UnityEngine;
using System;

public class UIFaMuRobot : BaseUI
{
    UILabel lb_Count;
    UILabel lb_Cost;
    UILabel lb_Value;
    UILabel lb_EmployeeEffect;
    GameObject go_EmolpoyeeButton;
    GameObject go_CloseButton;
    GameObject go_Bg;
    /// <summary>
    /// Template text read from the effect label in Init. It keeps its {x} placeholder, so every
    /// open substitutes the current existTime into it.
    /// </summary>
    string mModelStr = string.Empty;
    TweenScale m_OpenTweenScale;
    TweenScale m_CloseTweenScale;
    TweenAlpha m_CloseTweenAlp;
    void Awake()
    {
        UIInit("UIGameObject");
    }

    void OnEnable()
    {
        // After a close, the close tweens are left at their end state, so they are rewound and
        // stopped before the open tween restarts. This block assumes the close scale tween exists
        // whenever the alpha tween does.
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenAlp.enabled = false;
            m_CloseTweenScale.ResetToBeginning();
            m_CloseTweenScale.enabled = false;
        }
        if (m_OpenTweenScale != null)
        {
            m_OpenTweenScale.enabled = true;
            m_OpenTweenScale.ResetToBeginning();
        }

        lb_Count.text = LumberDataManager.Instance().CanHireNum.ToString();
        lb_Cost.text = LumberDataManager.Instance().GetCost().ToString() + TextIndex.UIFAMUROBOT_46_0;
        lb_Value.text = LumberDataManager.Instance().GetProduce().ToString();

        mModelStr.Replace("{x}", LumberDataManager.Instance().existTime.ToString());
        // Replace returns a new string, so mModelStr keeps its placeholder for later opens.
        lb_EmployeeEffect.text = mModelStr.Replace("{x}", LumberDataManager.Instance().existTime.ToString());
    }

    void OnClickEmolpoyeeButton(GameObject go)
    {
        // Out of hires: shows the VIP prompt for the daily hire limit instead of sending the
        // request.
        if (LumberDataManager.Instance().CanHireNum <= 0)
        {
            VIPPromptUIData.Instance().GetVIPData(VIPType.dayHireLumberNum);
            return;
        }
        if (HeroData.s_heroData.m_Diamond < LumberDataManager.Instance().GetCost())
        {
            MainUIData.Instance().EnterDiamondPromptUI();
            return;
        }
        // Sent only after both checks pass. No local count or list is changed here.
        MessageSendManager.Instance().SendProto140();
    }

    void OnClickCloseBtn(GameObject go)
    {

        if (m_CloseTweenAlp != null)
        {
            // Both close tweens run forward from the start. When the alpha tween finishes, it
            // calls FinalClose, which Init registered. Without an alpha tween, the popup closes at
            // once.
            m_CloseTweenAlp.enabled = true;
            m_CloseTweenAlp.ResetToBeginning();
            m_CloseTweenScale.enabled = true;
            m_CloseTweenScale.ResetToBeginning();
        }
        else
        {
            FinalClose();
        }
    }

    public void FinalClose()
    {
        this.gameObject.SetActive(false);
    }

    void Update()
    {
        if (FaMuFlag.EmolpoyeeSuccess)
        {
            // Subscribed only for this one confirmation. Tips unsubscribes itself, so later
            // confirmations do not reopen the popup.
            ConfirmationUI.sConfirmationUI.clickEvent += Tips;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.Content_And_Title, TextIndex.UIFAMUROBOT_93_0, 1, null, null, false, TextIndex.MESSAGEHANDLE_483_0, false, string.Empty);
			// The flag is cleared in the same frame, so the confirmation shows once each time the
			// flag is raised.
			FaMuFlag.EmolpoyeeSuccess = false;
            this.gameObject.SetActive(false);
        }
    }

    void Tips(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= Tips;
        this.gameObject.SetActive(true);
    }

    public override void Init()
    {
        lb_Count = GetProperty<UILabel>("Count");
        lb_Cost = GetProperty<UILabel>("Cost");
        lb_Value = GetProperty<UILabel>("Value");

        transform.FindChild("EmployeeEffect").gameObject.GetComponent<UILabel>().enabled = false;

        lb_EmployeeEffect = transform.FindChild("EmployeeEffect/Label").GetComponent<UILabel>();
        mModelStr = lb_EmployeeEffect.text;
        go_EmolpoyeeButton = GetProperty("EmolpoyeeButton");
        go_CloseButton = GetProperty("CloseButton");
        go_Bg = GetProperty("Bg");
        UIEventListener listener = UIEventListener.Get(go_CloseButton);
        listener.onClick = OnClickCloseBtn;
        listener = UIEventListener.Get(go_EmolpoyeeButton);
        listener.onClick = OnClickEmolpoyeeButton;
        listener = UIEventListener.Get(go_Bg);
        listener.onClick = OnClickCloseBtn;

        // Component order decides the roles: the first TweenScale plays on open, and the second
        // plays on close and stays off until then.
        TweenScale[] scales = transform.GetComponents<TweenScale>();
        if (scales != null && scales.Length > 0)
        {
            m_OpenTweenScale = scales[0];
            if (scales.Length > 1)
            {
                m_CloseTweenScale = scales[1];
                m_CloseTweenScale.enabled = false;
            }
        }
        m_CloseTweenAlp = transform.GetComponent<TweenAlpha>();
        if (m_CloseTweenAlp != null)
        {
            m_CloseTweenAlp.AddOnFinished(FinalClose);
            m_CloseTweenAlp.enabled = false;
        }

        // The robot model child is optional; when present, its idle animation is set to loop.
        Transform tran = transform.FindChild("620");
        if (tran != null)
        {
            tran.animation.wrapMode = WrapMode.Loop;
            tran.animation.Play("idle");
        }
    }
}
