/*
 * Holds one skill effect description and converts it to and from a single tab-separated line. The
 * string writer emits the header fields, a step count and each step's own text. Create reads the
 * same header back, then reads each step's end type, end time and hurt type, and two effect blocks
 * through ReadEffect. ReadEffect returns the next index, so all parsing walks one shared cursor.
 * LoadTempEffect passes the call on to every step.
 */
using System.Collections.Generic;

// one skill effect file: how a skill plays, step by step (a row of SkillEffect_config, or a line
// of the effect editor's text file: tab separated, as StepMessage writes its steps)
public class EffectFileMessage
{
    public int mID;
    public int mName;
    public bool mDrak;
    public float mDrakValue;
    public float mDrakStartTime;
    public float mDrakContinuTime;
    public EffectSkillType mSkillAttackType;
    public SkillType mSkillType;
    public int mMoveStep;
    public float mSpaceTime;
    public List<StepMessage> mSteps = new List<StepMessage>();
    public NList<CameraAnimData> m_cameraData;

    public void LoadTempEffect()
    {
        for (int i = 0; i < mSteps.Count; i++)
        {
            mSteps[i].LoadTempEffect();
        }
    }

    public string GetEffectFileMessageToString()
    {
        // Booleans are written as 1 or 0 and enums as their byte values, the forms that Create
        // parses back.
        string temp = mID + "\t" + mName + "\t" + (mDrak ? 1 : 0) + "\t" + mDrakValue + "\t" + mDrakStartTime + "\t" + mDrakContinuTime
            + "\t" + (byte)mSkillAttackType + "\t" + (byte)mSkillType + "\t" + mMoveStep + "\t" + mSpaceTime + "\t" + mSteps.Count;
        for (int i = 0; i < mSteps.Count; i++)
        {
            temp += "\t" + mSteps[i].GetStepMessageToString();
        }
        return temp;
    }

    public void Create(string _line)
    {
        // A missing field makes p[n++] throw IndexOutOfRangeException, and a non-numeric field
        // makes Parse throw FormatException; nothing here catches either.
        string[] p = _line.Split('\t');
        int n = 0;
        mID = int.Parse(p[n++]);
        mName = int.Parse(p[n++]);
        // Only the exact text 1 reads as true; 0 or anything else reads as false.
        mDrak = p[n++] == "1";
        mDrakValue = float.Parse(p[n++]);
        mDrakStartTime = float.Parse(p[n++]);
        mDrakContinuTime = float.Parse(p[n++]);
        // Enums go through byte.Parse, so a value above 255 or below 0 throws OverflowException
        // instead of being cast.
        mSkillAttackType = (EffectSkillType)byte.Parse(p[n++]);
        mSkillType = (SkillType)byte.Parse(p[n++]);
        mMoveStep = int.Parse(p[n++]);
        mSpaceTime = float.Parse(p[n++]);
        int stepCount = int.Parse(p[n++]);
        // Steps are cleared before reading, so calling Create again replaces the steps rather than
        // appending to them. For example, a count of 2 is followed by two whole step blocks, read
        // one after the other.
        mSteps.Clear();
        for (int i = 0; i < stepCount; i++)
        {
            StepMessage step = new StepMessage();
            step.mEndType = (EffectEndType)byte.Parse(p[n++]);
            step.mEndTime = float.Parse(p[n++]);
            step.createType = (EffectHurtType)byte.Parse(p[n++]);
            n = ReadEffect(p, n, step.mSelftEffect, true);
            n = ReadEffect(p, n, step.mEnemyEffect, false);
            mSteps.Add(step);
        }
    }

    // the self effect carries time items and hit fields, the enemy effect does not
    private static int ReadEffect(string[] p, int n, Effect e, bool isSelf)
    {
        e.roleName = p[n++];
        e.action = p[n++];
        e.loop = p[n++] == "1";
        // count is read before the time items but used after them. A self block is laid out as
        // name, action, loop, item count, time count, the time triples, then the items.
        int count = int.Parse(p[n++]);
        if (isSelf)
        {
            int timeCount = int.Parse(p[n++]);
            for (int t = 0; t < timeCount; t++)
            {
                TimeItem time = new TimeItem();
                time.startTime = float.Parse(p[n++]);
                time.endTime = float.Parse(p[n++]);
                time.timePer = float.Parse(p[n++]);
                e.timelist.Add(time);
            }
        }
        // Items are added to e's lists without clearing them first.
        for (int i = 0; i < count; i++)
        {
            EffectItem item = new EffectItem();
            item.mEffectName = p[n++];
            item.mEffectType = (EffectMoveType)byte.Parse(p[n++]);
            item.mShowPart = (EffectPos)byte.Parse(p[n++]);
            item.mStartTime = float.Parse(p[n++]);
            item.mDurationTime = float.Parse(p[n++]);
            item.mLoop = p[n++] == "1";
            item.mFollower = p[n++] == "1";
            item.mAction = p[n++] == "1";
            // Self items carry three extra fields, so a self item spans 16 fields and an enemy
            // item 13.
            if (isSelf)
            {
                item.mHitType = (SkillHitType)byte.Parse(p[n++]);
                item.mHurtWave = int.Parse(p[n++]);
                item.mShakeCamera = float.Parse(p[n++]);
            }
            item.mDelayResTime = float.Parse(p[n++]);
            item.mAngle = float.Parse(p[n++]);
            item.mSoundName = p[n++];
            item.mSoundStartTime = float.Parse(p[n++]);
            item.mSoundLoop = p[n++] == "1";
            e.list.Add(item);
        }
        // Returning the advanced index lets Create read the self block and then the enemy block on
        // one cursor.
        return n;
    }
}
