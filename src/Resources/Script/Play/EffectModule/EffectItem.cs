/*
 * Describes one timed effect of a skill: which effect and sound to play, when and for how long,
 * where it attaches and how it hits.
 */
using UnityEngine;

public class EffectItem
{
    public string mEffectName;

    public string mSoundName;

    public EffectMoveType mEffectType;

    public float mSoundStartTime;

    public float mStartTime;

    public float mDurationTime;

    public EffectPos mShowPart;

    public bool mFollower;

    public bool mLoop;

    public float mDelayResTime;

    public float mAngle;

    public bool mSoundLoop;

    public SkillHitType mHitType;

    public int mHurtWave = 1;

    public bool mAction;

    public bool mCreate;

    public float mShakeCamera = 1;

    public float mDelayStartTime;

    public void LoadTempEffect()
    {
        // Preloads the named effect as a skill effect. An empty or null name skips loading.
        if(!string.IsNullOrEmpty(mEffectName))
        {
            EffectManager.Instance().LoadTempEffect(mEffectName,GameEffectType.Skill);
        }
    }
}
