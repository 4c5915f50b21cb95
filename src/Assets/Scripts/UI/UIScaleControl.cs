/*
 * Plays a two-phase scale animation driven by Update. StartScale sets the scale to a preset
 * default and enables the component. Phase one eases from the default toward default +
 * m_ScaleRange over ScaleFirstStep seconds. Phase two eases toward default + m_Scale2Range over
 * ScaleSecondStep seconds. A closing run ends by hiding the object or its parent, and the
 * component disables itself when done.
 */
using UnityEngine;

public class UIScaleControl : MonoBehaviour
{
    public float m_ScaleRange = 0f;
    public float m_Scale2Range = 0f;
    public float m_DefaultScale;
    public float m_ChangeScale = 0f;
    public float m_Change2Scale = 0f;
    public float m_CurScale = 0;
    public bool CheckScaleOpen;
    public bool CheckScaleStep = false;
    public float ScaleFirstStep = 0f;
    public float ScaleSecondStep = 0f;

    private float m_CurTime = 0f;
    private float m_CurSpeed = 0f;
    private bool CurOpenUI = false;
    private bool IsParent;

    void Start()
    {
		
    }

    public void StartScale(bool m_ScaleOpen,bool m_OpenUI, bool m_isParent)
    {
        IsParent = m_isParent;
        enabled = true;
        m_CurTime = 0;
        m_CurSpeed = 0;
        CheckScaleOpen = m_ScaleOpen;
        CheckScaleStep = false;
        CurOpenUI = m_OpenUI;

        // With m_ScaleOpen set, the object grows from 0.4 past 1.05 and settles at 1.0. Without
        // it, it bulges from 1 to 1.07 or 1.05 and shrinks toward 0.3 or 0.5, depending on
        // m_OpenUI.
        if (CheckScaleOpen)
        {
            if (CurOpenUI)
            {
                m_DefaultScale = 0.4f;
                m_ScaleRange = 0.65f;
                m_Scale2Range = 0.6f;
                ScaleFirstStep = 0.25f;
                ScaleSecondStep = 0.2f;
            }
            else
            {
                m_DefaultScale = 0.4f;
                m_ScaleRange = 0.65f;
                m_Scale2Range = 0.6f;
                ScaleFirstStep = 0.1f;
                ScaleSecondStep = 0.1f;
            }
        }
        else
        {
            if (CurOpenUI)
            {
                m_DefaultScale = 1f;
                m_ScaleRange = 0.07f;
                m_Scale2Range = -0.7f;
                ScaleFirstStep = 0.15f;
                ScaleSecondStep = 0.2f;
            }
            else
            {
                m_DefaultScale = 1f;
                m_ScaleRange = 0.05f;
                m_Scale2Range = -0.5f;
                ScaleFirstStep = 0.1f;
                ScaleSecondStep = 0.05f;
            }
        }
        transform.localScale = new Vector3(m_DefaultScale, m_DefaultScale, m_DefaultScale);
        // Phase targets are fixed here. For example, 1 + 0.07 = 1.07 for the bulge and 1 - 0.7 =
        // 0.3 for the shrink.
        m_ChangeScale = m_DefaultScale + m_ScaleRange;
        m_Change2Scale = m_DefaultScale + m_Scale2Range;
    }

    void Update()
    {
        ScaleStepUpdate(CheckScaleStep);
    }

    private void ScaleStepUpdate(bool m_CheckScaleStep)
    {
        if (m_CheckScaleStep == false)
        {
            m_CurSpeed = CurSpeedControl(ScaleFirstStep);
            m_CurScale = Mathf.Lerp(m_DefaultScale, m_ChangeScale, m_CurSpeed);
            transform.localScale = new Vector3(m_CurScale, m_CurScale, m_CurScale);
            if (m_CurTime >= ScaleFirstStep)
            {
                // With m_OpenUI set and m_ScaleOpen clear, the animation stops after phase one. It
                // hides the object, or closes the head UI when the parent flag is set, and the
                // disabled component never runs phase two.
                if (CurOpenUI && !CheckScaleOpen)
                {
                    enabled = false;
                    if (!IsParent)
                    {
                        gameObject.SetActive(false);
                    }
                    else
                    {
                        UIManager.Instance().CloseUI(GAMEUI.UI_HEADUI, false, false);
                    }
                }
                // m_CurTime is shared by both phases, so it is reset before phase two starts
                // counting.
                m_CurTime = 0;
                CheckScaleStep = true;
            }
        }
        else
        {
            // The start point is reloaded from the previous frame's scale each frame, so each step
            // interpolates from the last value rather than from a fixed origin.
            m_ChangeScale = m_CurScale;
            m_CurSpeed = CurSpeedControl(ScaleSecondStep);
            m_CurScale = Mathf.Lerp(m_ChangeScale, m_Change2Scale, m_CurSpeed);
            transform.localScale = new Vector3(m_CurScale, m_CurScale, m_CurScale);
            if (m_CurTime >= ScaleSecondStep)
            {
                // The last factor can land just below 1 because the sine passes its peak once time
                // exceeds the step. So the growing case snaps to the exact final scale.
                if (CurOpenUI && CheckScaleOpen)
                {
                    transform.localScale = new Vector3(m_Change2Scale, m_Change2Scale, m_Change2Scale);
                }
                if(!CheckScaleOpen)
                {
                    if (!IsParent)
                    {
                        gameObject.SetActive(false);
                    }
                    else 
                    {
                        // With the parent flag set, the whole parent object is hidden instead of
                        // just this one.
                        transform.parent.gameObject.SetActive(false);
                    }
                }
                enabled = false;
            }
        }
    }

    /// <summary>
    /// Advances the shared timer and maps it to an eased 0-to-1 factor through a quarter sine wave:
    /// the angle is m_CurTime * 90 / mMaxSpeed degrees. With a 0.2 s step at 0.1 s that is 45
    /// degrees, giving about 0.707.
    /// </summary>
    private float CurSpeedControl(float mMaxSpeed)
    {
        float mCurSpeed = 0f;
        m_CurTime += Time.deltaTime;
        mCurSpeed = Mathf.Sin(m_CurTime * 90f / mMaxSpeed * Mathf.Deg2Rad);
        if (mCurSpeed > 1f)
        {
            mCurSpeed = 1f;
        }
        return mCurSpeed;
    }
}
