/*
 * Keeps a fighter's models as children of this object and shows only the top one in m_Mode: the
 * ExBianShen model over the BianShen model over the own model. A summon swaps in a new own model
 * and hides the old one in m_ZhaoHuanSrcMode until RemoveZhaoHuanMode brings it back. Every switch
 * goes through ShowTopMode, which reads m_ModeFlag and m_Anim from the new model, drops the
 * per-model scale and puts the model back at ground or fly height. Other calls handle a corpse
 * from the battle pool, the shadow height, the shader and color, scale factors and a spin.
 */
using UnityEngine;

// the model of one fighter on the battle field: its own model, the models it takes on
// (summoned, transformed, sheep), its corpse, its height and its look
public class Actor : MonoBehaviour
{
    /// <summary>
    /// The model's local height while flying; BackToZero applies it.
    /// </summary>
    private const float FLY_HEIGHT = 0.3f;
    /// <summary>
    /// Spin speed in degrees per second while inRotate is set.
    /// </summary>
    private const float ROTATE_SPEED = 360f;

    public GameObject m_Mode;          // the model shown now
    /// <summary>
    /// Read from the shown model by ShowTopMode; null when that model has none.
    /// </summary>
    public ModeFlag m_ModeFlag;
    public Animation m_Anim;
    /// <summary>
    /// Base scale, multiplied with m_ScaleChange and m_ModeScale in ApplyScale.
    /// </summary>
    public float m_Scale = 1f;
    public ActorState m_DebugState = ActorState.NONE;
    public bool m_InBianShen = false;
    public bool m_InZhaohuan = false;
    public bool m_ZhaoHuanModeOK = false;
    public bool inRotate = false;

    private GameObject m_OwnMode;          // the actor's own model (the summoned one while summoned)
    private GameObject m_ZhaoHuanSrcMode;  // the own model kept while a summoned one stands here
    private GameObject m_BianShenMode;
    private GameObject m_ExBianShenMode;
    private GameObject m_Corpse;
    /// <summary>
    /// Product of all SetScaleChange calls; Release sets it back to 1.
    /// </summary>
    private float m_ScaleChange = 1f;
    /// <summary>
    /// Set to 1 again on every model switch.
    /// </summary>
    private float m_ModeScale = 1f;
    /// <summary>
    /// Kept across model switches, so a new model takes the same height.
    /// </summary>
    private bool m_Fly = false;

    public void InitMode(GameObject _mode, bool _isEnemy, float _scale = 1f)
    {
        m_Scale = _scale;
        // Becomes the bottom layer; a transform model still attached stays on top.
        m_OwnMode = _mode;
        AttachMode(_mode);
        ShowTopMode();
    }

    public void Init(bool _resetMode, bool _alive)
    {
        if (_resetMode)
        {
            ReSetMode();
        }
        // The model is reset first so BackToZero and SetActive act on the model that is then
        // shown.
        BackToZero();
        EndRotate();
        m_DebugState = ActorState.IDLE;
        if (m_Mode != null)
        {
            m_Mode.SetActive(_alive);
        }
    }

    public void Release()
    {
        RemoveCorpse();
        RemoveZhaoHuanMode();
        ReSetMode();
        EndRotate();
        // Only the accumulated change goes; m_Scale keeps its value.
        m_ScaleChange = 1f;
        if (m_Mode != null)
        {
            m_Mode.SetActive(false);
        }
    }

    // puts back the own model: no transform is shown any more
    public void ReSetMode()
    {
        RemoveExBianshenMode();
        RemoveBianShenMode();
    }

    // the shown model leaves this actor (another actor takes it)
    public void RemoveMode()
    {
        // The objects are only forgotten, not destroyed; dropping m_OwnMode too keeps ShowTopMode
        // from showing it again.
        if (m_Mode == m_OwnMode)
        {
            m_OwnMode = null;
        }
        m_Mode = null;
        m_ModeFlag = null;
        m_Anim = null;
    }

    public void InitBianShenMode(GameObject _mode, bool _isEnemy, float _scale = 1f)
    {
        // The previous transform model is destroyed first, so at most one is kept.
        DropMode(m_BianShenMode);
        m_BianShenMode = _mode;
        AttachMode(_mode);
        m_InBianShen = true;
        ShowTopMode();
    }

    public void RemoveBianShenMode()
    {
        if (m_BianShenMode == null)
        {
            return;
        }
        DropMode(m_BianShenMode);
        m_BianShenMode = null;
        m_InBianShen = false;
        ShowTopMode();
    }

    public void InitBianShenModeEx(GameObject _mode, bool _isEnemy)
    {
        DropMode(m_ExBianShenMode);
        m_ExBianShenMode = _mode;
        AttachMode(_mode);
        ShowTopMode();
    }

    public void RemoveExBianshenMode()
    {
        if (m_ExBianShenMode == null)
        {
            return;
        }
        DropMode(m_ExBianShenMode);
        m_ExBianShenMode = null;
        ShowTopMode();
    }

    // the summoned model stays hidden until the controller shows it
    public void InitZhaoHuanMode(GameObject _mode, bool _isEnemy, float _scale)
    {
        // Only the first summon keeps the actor's own model; a later one destroys the current
        // summoned model instead.
        if (!m_InZhaohuan && m_ZhaoHuanSrcMode == null)
        {
            m_ZhaoHuanSrcMode = m_OwnMode;
        }
        else
        {
            DropMode(m_OwnMode);
        }
        if (m_ZhaoHuanSrcMode != null)
        {
            m_ZhaoHuanSrcMode.SetActive(false);
        }
        // The summon's scale replaces m_Scale; RemoveZhaoHuanMode sets it back to 1.
        m_Scale = _scale;
        m_OwnMode = _mode;
        AttachMode(_mode);
        ShowTopMode();
        // Hides whatever ShowTopMode just activated, a transform model on top included.
        if (m_Mode != null)
        {
            m_Mode.SetActive(false);
        }
        m_ZhaoHuanModeOK = true;
    }

    // the own model comes back hidden: the summon stood on a fallen actor's place
    public void RemoveZhaoHuanMode()
    {
        if (m_ZhaoHuanSrcMode == null && !m_InZhaohuan)
        {
            return;
        }
        // Transforms go before the own model changes, so none stays over the restored model.
        ReSetMode();
        // Destroys the summoned model; DropMode spares it if it is the kept own model.
        DropMode(m_OwnMode);
        m_OwnMode = m_ZhaoHuanSrcMode;
        m_ZhaoHuanSrcMode = null;
        m_InZhaohuan = false;
        m_ZhaoHuanModeOK = false;
        m_Scale = 1f;
        ShowTopMode();
        if (m_Mode != null)
        {
            m_Mode.SetActive(false);
        }
    }

    public void AddCorpse()
    {
        // At most one corpse per actor, and none without a pool.
        if (m_Corpse != null || BattleManager.Instance().m_CorpsePool == null)
        {
            return;
        }
        m_Corpse = BattleManager.Instance().m_CorpsePool.Get();
        if (m_Corpse != null)
        {
            // Placed under the actor's parent, so it stays where the actor fell when the actor
            // moves.
            m_Corpse.transform.parent = transform.parent;
            m_Corpse.transform.localPosition = transform.localPosition;
            m_Corpse.SetActive(true);
        }
    }

    public void RemoveCorpse()
    {
        if (m_Corpse == null)
        {
            return;
        }
        // Goes back to the pool when one exists, else it is only hidden.
        if (BattleManager.Instance().m_CorpsePool != null)
        {
            BattleManager.Instance().m_CorpsePool.Add(m_Corpse);
        }
        else
        {
            m_Corpse.SetActive(false);
        }
        m_Corpse = null;
    }

    public void BackToZero()
    {
        transform.localPosition = Vector3.zero;
        if (m_Mode != null)
        {
            m_Mode.transform.localPosition = m_Fly ? new Vector3(0f, FLY_HEIGHT, 0f) : Vector3.zero;
        }
        if (m_ModeFlag != null)
        {
            if (m_Fly)
            {
                m_ModeFlag.SetShadowFlyPos();
            }
            else
            {
                m_ModeFlag.BackToGroundPos();
            }
        }
    }

    public void GoToFly()
    {
        m_Fly = true;
        BackToZero();
    }

    public void GoToGround()
    {
        m_Fly = false;
        BackToZero();
    }

    // keeps the shadow on the ground while the actor is thrown up
    public void SetFlyY(float _y)
    {
        if (m_ModeFlag != null)
        {
            m_ModeFlag.SetShadowFlyPos(_y);
        }
    }

    public void SetHiden()
    {
        if (m_ModeFlag != null)
        {
            m_ModeFlag.SetHidenShader();
        }
    }

    public void ClearHiden()
    {
        if (m_ModeFlag != null)
        {
            m_ModeFlag.ResetShader();
        }
    }

    public void SetModeScale(float _scale)
    {
        m_ModeScale = _scale;
        ApplyScale();
    }

    public void SetScaleChange(float _scale, bool isAdd)
    {
        // Zero is ignored, as it would divide by zero when removed.
        if (_scale == 0f)
        {
            return;
        }
        // Adding and removing the same factor cancel out: (2, true) then (2, false) brings 1 to 2
        // and back to 1.
        m_ScaleChange = isAdd ? m_ScaleChange * _scale : m_ScaleChange / _scale;
        ApplyScale();
    }

    public void SetColorChange(Color _c, bool isAdd)
    {
        if (m_ModeFlag == null)
        {
            return;
        }
        if (isAdd)
        {
            m_ModeFlag.SetColor(_c);
        }
        else
        {
            m_ModeFlag.ResetSetColor();
        }
    }

    public void EndRotate()
    {
        inRotate = false;
        // Ending the spin also sets the rotation back to zero.
        transform.localEulerAngles = Vector3.zero;
    }

    void Update()
    {
        if (inRotate)
        {
            transform.Rotate(0f, ROTATE_SPEED * Time.deltaTime, 0f);
        }
    }

    private void AttachMode(GameObject _mode)
    {
        if (_mode == null)
        {
            return;
        }
        // The model sits at the actor's origin; BackToZero lifts it if flying.
        _mode.transform.parent = transform;
        _mode.transform.localPosition = Vector3.zero;
    }

    private void DropMode(GameObject _mode)
    {
        // The own model kept during a summon is never destroyed here.
        if (_mode != null && _mode != m_ZhaoHuanSrcMode)
        {
            Destroy(_mode);
        }
    }

    // shows the top model: sheep over transform over own
    private void ShowTopMode()
    {
        GameObject top = m_ExBianShenMode != null ? m_ExBianShenMode : (m_BianShenMode != null ? m_BianShenMode : m_OwnMode);
        // The ExBianShen model needs no hiding: whenever it exists, it is the top.
        if (m_OwnMode != null && m_OwnMode != top)
        {
            m_OwnMode.SetActive(false);
        }
        if (m_BianShenMode != null && m_BianShenMode != top)
        {
            m_BianShenMode.SetActive(false);
        }
        m_Mode = top;
        m_ModeFlag = null;
        m_Anim = null;
        if (top != null)
        {
            top.SetActive(true);
            // Looked up on the new top model so flags and animation follow what is shown.
            m_ModeFlag = top.GetComponentInChildren<ModeFlag>();
            m_Anim = top.GetComponentInChildren<Animation>();
        }
        // Any per-model scale from SetModeScale is dropped on every switch.
        m_ModeScale = 1f;
        ApplyScale();
        BackToZero();
    }

    private void ApplyScale()
    {
        if (m_Mode != null)
        {
            // Example: m_Scale 1.2, m_ScaleChange 2 and m_ModeScale 1 give a scale of 2.4 on every
            // axis.
            m_Mode.transform.localScale = Vector3.one * (m_Scale * m_ScaleChange * m_ModeScale);
        }
    }
}
