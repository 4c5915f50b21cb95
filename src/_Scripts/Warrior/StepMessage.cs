/*
 * Holds one step of a skill: its own effect, the enemy effect, and end and damage settings. It can
 * turn the step into one tab-separated text line. GetStepMessageToString writes the end type, end
 * time and create type, then the own-effect part and the enemy part. Enums are written as byte
 * values and flags as 1 or 0.
 */
using UnityEngine;

[System.Serializable]
public class StepMessage  {
    public Effect mSelftEffect;
    public Effect mEnemyEffect;
    public EffectEndType mEndType;
    public float mEndTime;
    public EffectHurtType createType;

    public StepMessage()
    {
        mSelftEffect = new Effect();
        mEnemyEffect = new Effect();
    }

    public void LoadTempEffect()
    {
        if (mSelftEffect!=null)
        {
            mSelftEffect.LoadTempEffect();
        }
        if (mEnemyEffect!=null)
        {
            mEnemyEffect.LoadTempEffect();
        }
    }

    public string GetStepMessageToString()
    {
        string temp = string.Empty;
        temp += (byte)mEndType + "\t" + mEndTime + "\t" + (byte)createType + "\t";
        temp += GetEffectToString(mSelftEffect) + "\t" + GetEffectEnemyToString(mEnemyEffect);
        return temp;
    }

    /// <summary>
    /// Enemy items take 13 columns each. They leave out the hit type, hurt wave and shake camera
    /// that only the own-effect items carry.
    /// </summary>
    public string GetEffectEnemyToString(Effect e)
    {
        string temp = string.Empty;
        temp += e.roleName + "\t" + e.action + "\t" + (e.loop ? 1 : 0) + "\t" + e.list.Count;
        for (int i = 0; i < e.list.Count; i++)
        {
            EffectItem item = e.list[i];
            temp += "\t" + item.mEffectName + "\t" + (byte)item.mEffectType + "\t" + (byte)item.mShowPart + "\t" + item.mStartTime + "\t" + item.mDurationTime + "\t" + (item.mLoop ? 1 : 0) + "\t" + (item.mFollower ? 1 : 0) + "\t" + (item.mAction ? 1 : 0) + "\t" + item.mDelayResTime + "\t" + item.mAngle + "\t" + item.mSoundName + "\t" + item.mSoundStartTime + "\t" + (item.mSoundLoop ? 1 : 0);
        }
        return temp;
    }

    /// <summary>
    /// The effect count comes before the time count, yet the time items are written first, and a
    /// null time list is written as a count of 0. For example, no effect items and one time item
    /// (0, 1.5, 2) give name, action, loop flag, 0, 1, 0, 1.5, 2 joined by tabs.
    /// </summary>
    public string GetEffectToString(Effect e)
    {
        string temp = string.Empty;
        temp += e.roleName + "\t" + e.action + "\t" + (e.loop ? 1 : 0) + "\t" + e.list.Count + "\t";
        if (e.timelist == null)
        {
            temp += 0;
        }
        else
        {
            temp += e.timelist.Count;
            for (int i = 0; i < e.timelist.Count; i++)
            {
                TimeItem item = e.timelist[i];
                temp += "\t" + item.startTime + "\t" + item.endTime + "\t" + item.timePer;
            }
        }
        for (int i = 0; i < e.list.Count; i++)
        {
            EffectItem item = e.list[i];
            temp += "\t" + item.mEffectName + "\t" + (byte)item.mEffectType + "\t" + (byte)item.mShowPart + "\t" + item.mStartTime + "\t" + item.mDurationTime + "\t" + (item.mLoop ? 1 : 0) + "\t" + (item.mFollower ? 1 : 0) + "\t" + (item.mAction ? 1 : 0) + "\t" + (byte)item.mHitType + "\t" + item.mHurtWave + "\t" + item.mShakeCamera + "\t" + item.mDelayResTime + "\t" + item.mAngle + "\t" + item.mSoundName + "\t" + item.mSoundStartTime + "\t" + (item.mSoundLoop?1:0);
        }
        return temp;
    }
}
