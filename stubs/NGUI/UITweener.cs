// Stand-in for NGUI's tweens (UITweener and TweenAlpha/Scale/Position/Rotation/Color/Width): each moves one value
// from `from` to `to` over `duration` seconds of the engine's frames, then runs its onFinished callbacks.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    // This game's own addition: callbacks run once when a play passes its half-way point.
    public List<EventDelegate> onMid = new List<EventDelegate>();

    float mFactor;
    float mDirection = 1f;
    bool mStarted;
    float mDelayLeft;
    bool mMidDone;

    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
            mMidDone = false;
            Sample(mFactor);
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f) return;
            delta = -mDelayLeft;
        }

        float before = mFactor;
        float step = duration > 0f ? delta / duration : 1000f;
        mFactor += mDirection * step;

        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
            else if (mFactor < 0f) mFactor -= (float)System.Math.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -mDirection; }
            else if (mFactor < 0f) { mFactor = -mFactor; mDirection = -mDirection; }
            mFactor = Mathf.Clamp01(mFactor);
        }

        if (!mMidDone && onMid.Count > 0 && (before - 0.5f) * (mFactor - 0.5f) <= 0f && before != mFactor)
        {
            mMidDone = true;
            EventDelegate.Execute(onMid);
        }

        if (style == Style.Once && (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor);
            enabled = false;
            EventDelegate.Execute(onFinished);
            return;
        }
        Sample(mFactor);
    }

    // Puts the value at the factor (0 = from, 1 = to).
    protected abstract void OnUpdate(float factor);

    void Sample(float factor)
    {
        // The factor reaches OnUpdate without change, so animationCurve is never used here, unlike
        // NGUI, whose tweens run the factor through that curve before they set the value.
        OnUpdate(Mathf.Clamp01(factor));
    }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection < 0f ? 1f : 0f;
        Sample(mFactor);
    }

    public void Play(bool forward = true)
    {
        mDirection = forward ? 1f : -1f;
        mStarted = false;
        enabled = true;
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void AddOnFinished(EventDelegate.Callback callback)
    {
        onFinished.Add(new EventDelegate(callback));
    }

    public void SetOnFinished(EventDelegate.Callback callback)
    {
        onFinished.Clear();
        onFinished.Add(new EventDelegate(callback));
    }

    // This game's own addition: drops every finished callback.
    public void RemoveOnFinished()
    {
        onFinished.Clear();
    }

    internal static float Lerp(float a, float b, float t)
    {
        return a + (b - a) * t;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIRect rect = GetComponent<UIRect>();
        if (rect == null) rect = GetComponentInChildren<UIRect>();
        if (rect != null) rect.alpha = Lerp(from, to, factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor)
    {
        transform.localScale = from + (to - from) * factor;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localPosition = from + (to - from) * factor;
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localEulerAngles = from + (to - from) * factor;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        // Only a UIWidget on this object is coloured here, while NGUI's TweenColor can also drive
        // a SpriteRenderer, a Light or a material.
        if (w == null) return;
        w.color = new Color(Lerp(from.r, to.r, factor), Lerp(from.g, to.g, factor), Lerp(from.b, to.b, factor), Lerp(from.a, to.a, factor));
    }
}

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void OnUpdate(float factor)
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w != null) w.width = Mathf.RoundToInt(Lerp(from, to, factor));
    }
}

// Stand-in for NGUI's UIPlayTween: plays the tweens of a target object (its own by default).
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup;
    public bool includeChildren;

    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        for (int i = 0; i < tweens.Length; i++)
        {
            if (tweens[i].tweenGroup != tweenGroup) continue;
            tweens[i].Play(forward);
        }
    }
}

// Stand-in for NGUI's SpringPosition: eases the local position to `target`, then calls onFinished.
public class SpringPosition : MonoBehaviour
{
    public delegate void OnFinished();

    public Vector3 target;
    public float strength = 10f;
    public OnFinished onFinished;
    // This game's own addition; kept as set.
    public float m_ShakeRange;

    void Update()
    {
        float delta = Time.deltaTime;
        Vector3 pos = transform.localPosition;
        float k = Mathf.Clamp01(strength * delta);
        pos = pos + (target - pos) * k;
        if ((target - pos).sqrMagnitude < 0.0001f)
        {
            transform.localPosition = target;
            enabled = false;
            if (onFinished != null) onFinished();
            return;
        }
        transform.localPosition = pos;
    }
}
