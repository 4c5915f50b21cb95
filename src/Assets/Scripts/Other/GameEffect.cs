/*
 * A pooled effect object driven frame by frame. Init or InitSingleEffect1 resets its state before
 * each use, and the setters for max time, delays, angle, targets and scale tune it afterwards.
 * Without SetSystemUpdate, Update only follows the m_Follow transform and releases a DieAfterTime
 * effect once its max time passes. With it, Update waits out the show delay and reveals the model.
 * It moves an emission effect toward the first target and calls the owner's Hit once at the hit
 * time. A non-looping, non-STAY effect then goes back to EffectManager after the larger of max
 * time and hit time, plus the release delay.
 */
using System.Collections.Generic;
using UnityEngine;

// one effect object that EffectManager hands out and takes back. A skill's action effect
// flies (or flashes) to its targets and, when it gets there, tells the attacker's
// ActorSkillControler to hit them; the others stay or die after their time.
public class GameEffect : MonoBehaviour
{
    public static readonly Vector3 ROTATE_VECTOR = new Vector3(0f, 180f, 0f);
    public static int s_HurtIndex = 0;      // the wave an action effect created now belongs to

    public GameObject m_Mode;               // holds the loaded effect model
    /// <summary>
    /// Update does nothing while this is true; nothing in this class sets it, so the code that
    /// releases the effect owns it.
    /// </summary>
    public bool isReleased = false;
    public float m_Scale = 1f;

    private Transform m_Follow;
    private ActorControler m_Owner;
    private EffectMoveType m_MoveType = EffectMoveType.STAY;
    private bool m_Loop;
    private float m_Time;
    private float m_MaxTime;
    private Vector3 m_StartPos;
    private float m_ParabolaAngle;
    private List<ActorControler> m_Targets;
    private EffectItem m_HurtItem;
    /// <summary>
    /// Copied from s_HurtIndex at init, so a later change to the static wave does not alter this
    /// effect's hit.
    /// </summary>
    private int m_HurtIndex;
    private bool m_HitDone;
    private bool m_SystemUpdate;
    private float m_DelayShowTime;
    private float m_DelayReleaseTime;
    private bool m_DelayNeedMove;

    public void Init(Transform _follow, EffectMoveType _type, Vector3 _pos, ActorControler _owner)
    {
        // Reset clears m_Time, so a reused effect counts its delays from zero again.
        Reset();
        m_Follow = _follow;
        m_MoveType = _type;
        m_Owner = _owner;
        m_StartPos = _pos;
        transform.position = _pos;
    }

    // an effect of a skill step; SetMaxTime comes before it
    public void InitSingleEffect1(ActorControler _controler, Vector3 _pos, EffectMoveType _type, bool _loop, List<ActorControler> _targets, EffectItem _item)
    {
        // m_MaxTime is saved around Reset because SetMaxTime is called first; without this, the
        // max time would be wiped to 0.
        float maxTime = m_MaxTime;
        Reset();
        m_MaxTime = maxTime;
        m_Owner = _controler;
        m_MoveType = _type;
        m_Loop = _loop;
        m_StartPos = _pos;
        transform.position = _pos;
        m_Targets = _targets;
        m_HurtItem = _item;
        m_HurtIndex = s_HurtIndex;
    }

    // the effect starts from here (the last target of a chain)
    public void InitPost(Vector3 _pos)
    {
        m_StartPos = _pos;
        transform.position = _pos;
    }

    public void SetTargets(ActorControler _target)
    {
        m_Targets = new List<ActorControler>();
        m_Targets.Add(_target);
    }

    public void SetMaxTime(float _time)
    {
        m_MaxTime = _time;
    }

    public void SetParabolaAngle(float _angle)
    {
        m_ParabolaAngle = _angle;
    }

    // the effect runs its own steps in Update (moves and hits)
    public void SetSystemUpdate()
    {
        m_SystemUpdate = true;
    }

    public void SetDelayShowTime(float _time)
    {
        m_DelayShowTime = _time;
        // A delay of zero or less shows the model at once; a positive delay hides it until Update
        // passes the delay.
        ShowMode(_time <= 0f);
    }

    public void SetDelayReleaseTime(float _time)
    {
        m_DelayReleaseTime = _time;
    }

    public void SetDalayNeedMove(bool _move)
    {
        m_DelayNeedMove = _move;
    }

    public void SetScale(float _scale)
    {
        m_Scale = _scale;
        transform.localScale = Vector3.one * _scale;
    }

    public void ResetScale()
    {
        transform.localScale = Vector3.one;
    }

    // the effect model has been loaded under m_Mode
    public void SetEffectComponent()
    {
        // Shows the freshly loaded model only if m_Time has already reached the show delay;
        // otherwise Update reveals it later.
        ShowMode(m_Time >= m_DelayShowTime);
    }

    void Update()
    {
        if (isReleased)
        {
            return;
        }
        m_Time += Time.deltaTime;
        if (m_Follow != null)
        {
            // Following overrides any earlier position; for an emission effect, Move sets the
            // position again later in the same frame.
            transform.position = m_Follow.position;
        }
        if (!m_SystemUpdate)
        {
            // Without system update, only a DieAfterTime effect with a positive max time ends
            // here. For example, a max of 1.5 releases on the first frame where accumulated time
            // reaches 1.5; other effects are never released by this Update.
            if (m_MoveType == EffectMoveType.DieAfterTime && m_MaxTime > 0f && m_Time >= m_MaxTime)
            {
                Release();
            }
            return;
        }

        // Time counts from the end of the show delay; with a delay of 0.2 and m_Time of 0.5, time
        // is 0.3.
        float time = m_Time - m_DelayShowTime;
        if (time < 0f)
        {
            return;
        }
        ShowMode(true);

        float hitTime = GetHitTime();
        if (!m_HitDone || m_DelayNeedMove)
        {
            // The rate is elapsed time over hit time, clamped to 0..1; hit time 0.4 and time 0.1
            // give 0.25 of the way. A zero hit time jumps to the end, and after the hit,
            // m_DelayNeedMove keeps tracking the target at rate 1.
            Move(hitTime > 0f ? Mathf.Clamp01(time / hitTime) : 1f);
        }
        if (!m_HitDone && time >= hitTime)
        {
            // The flag is set before Hit is called, so the hit fires at most once even when the
            // checks below skip it.
            m_HitDone = true;
            if (m_Targets != null && m_HurtItem != null && m_Owner != null && m_Owner.m_SkillControler != null)
            {
                m_Owner.m_SkillControler.Hit(m_Targets, m_HurtItem, m_HurtIndex);
            }
        }
        // For example, with max 0.5, hit 0.4 and release delay 0.2, the effect is released once
        // time reaches 0.7; looping and STAY effects are never released here.
        if (m_HitDone && !m_Loop && m_MoveType != EffectMoveType.STAY && time >= Mathf.Max(m_MaxTime, hitTime) + m_DelayReleaseTime)
        {
            Release();
        }
    }

    // a flying effect reaches its target when the hurt effect starts
    private float GetHitTime()
    {
        if (m_HurtItem == null)
        {
            return 0f;
        }
        // A positive mDelayStartTime wins. Otherwise emission types hit when their max time ends,
        // and all others hit at once.
        if (m_HurtItem.mDelayStartTime > 0f)
        {
            return m_HurtItem.mDelayStartTime;
        }
        return (m_MoveType == EffectMoveType.EMISSION || m_MoveType == EffectMoveType.EMISSION_PARABOLA) ? m_MaxTime : 0f;
    }

    private void Move(float _rate)
    {
        if (m_MoveType != EffectMoveType.EMISSION && m_MoveType != EffectMoveType.EMISSION_PARABOLA)
        {
            return;
        }
        // With no usable first target the effect stays where it is; only the first target is ever
        // followed.
        if (m_Targets == null || m_Targets.Count == 0 || m_Targets[0] == null || m_Targets[0].GetActor() == null)
        {
            return;
        }
        Actor target = m_Targets[0].GetActor();
        Vector3 end = m_HurtItem != null ? ActorSkillControler.GetActorParent(target, m_HurtItem.mShowPart).position : target.transform.position;
        Vector3 pos = Vector3.Lerp(m_StartPos, end, _rate);
        if (m_MoveType == EffectMoveType.EMISSION_PARABOLA)
        {
            // Arc height is half the distance times tan(angle): a distance of 10 at 45 degrees
            // gives 5. The peak comes at rate 0.5, where sin is 1, and the height is zero at both
            // ends.
            float height = Vector3.Distance(m_StartPos, end) * 0.5f * Mathf.Tan(m_ParabolaAngle * Mathf.Deg2Rad);
            pos.y += Mathf.Sin(_rate * Mathf.PI) * height;
        }
        transform.position = pos;
    }

    private void ShowMode(bool _show)
    {
        // Only the model's first child is toggled; a model with no children is left as it is.
        if (m_Mode != null && m_Mode.transform.childCount > 0)
        {
            m_Mode.transform.GetChild(0).gameObject.SetActive(_show);
        }
    }

    private void Release()
    {
        EffectManager.Instance().ReleaseEffect(this);
    }

    /// <summary>
    /// m_MoveType, m_StartPos, m_Scale, m_Mode and isReleased are left untouched; the init methods
    /// set the move type and start position themselves.
    /// </summary>
    private void Reset()
    {
        m_Follow = null;
        m_Owner = null;
        m_Loop = false;
        m_Time = 0f;
        m_MaxTime = 0f;
        m_ParabolaAngle = 0f;
        m_Targets = null;
        m_HurtItem = null;
        m_HurtIndex = 0;
        m_HitDone = false;
        m_SystemUpdate = false;
        m_DelayShowTime = 0f;
        m_DelayReleaseTime = 0f;
        m_DelayNeedMove = false;
    }
}
