/*
 * Moves a highlight around a ring of twelve goods slots by copying the local position of a slot
 * from ZhuanPanUIData's mGoodsList onto this object. Init places it on a start slot and begins a
 * spin that advances one slot every 0.2 seconds. SetStepInTwo then switches to a slowing phase
 * that lands on a target slot. When it lands, Update stops moving and calls SetShowGetGoods once.
 */
using UnityEngine;
using operate_active;

public class ZhuanPanMove : MonoBehaviour
{
    float mStepOneTime = 0.2f;
    float mStepTwoTime = 0.4f;
    float mTwoStepTime;

    bool mOver = false;
    bool InStepTwo = false;

    float mCurTime;
    int mCurIndex;
    int mDisIndex;
    int mCurDisIndex;

    float mDecay;

    public void SetStepInTwo(int EndIndex)
    {
        InStepTwo = true;

        // Steps needed to reach EndIndex going forward around the twelve slots, with an extra lap
        // if that is under five: current 10, end 1 gives 3, so 15; current 3, end 5 gives 14.
        mDisIndex = EndIndex + 12 - mCurIndex;
        if(mDisIndex < 5)
        {
            mDisIndex += 12;
        }

        // Each step in phase two waits mDecay longer than the one before. With 14 steps the waits
        // go 0.214, 0.229 and so on, up to 0.4 on the last step.
        mDecay = (mStepTwoTime - mStepOneTime) / mDisIndex;
        mTwoStepTime = mStepOneTime + mDecay;

        mCurDisIndex = 0;
    }

    public void Init(int startIndex)
    {
        mOver = false;
        InStepTwo = false;
        mCurIndex = startIndex;
        gameObject.transform.localPosition = ZhuanPanUIData.Instance().mGoodsList[startIndex].gameObject.transform.localPosition;
        gameObject.SetActive(true);
    }

    void Update()
    {
        if (mOver) return;

        mCurTime += Time.deltaTime;

        if(mCurTime >= mStepOneTime && !InStepTwo)
        {
            mCurTime = 0;
            ++mCurIndex;
            if(mCurIndex > 11)
            {
                mCurIndex %= 12;
            }
            gameObject.transform.localPosition = ZhuanPanUIData.Instance().mGoodsList[mCurIndex].gameObject.transform.localPosition;
        }
        else if(InStepTwo && mCurTime >= mTwoStepTime)
        {
            mCurDisIndex ++;
            mTwoStepTime += mDecay;
            mCurTime = 0;
            // mCurIndex stays fixed in phase two; the slot is found by offsetting it by the steps
            // taken, wrapped modulo 12.
            gameObject.transform.localPosition = ZhuanPanUIData.Instance().mGoodsList[(mCurIndex + mCurDisIndex) % 12].gameObject.transform.localPosition;
            if(mCurDisIndex == mDisIndex)
            {
                mOver = true;
                ZhuanPanUIData.Instance().SetShowGetGoods();
            }
        }
    }

    public bool GetRunning()
    {
        // Returns true once the highlight has stopped on its target, and false while it is still
        // moving.
        return mOver;
    }
}
