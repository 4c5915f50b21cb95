/*
 * Makes the Left and Right children of a selection marker pulse forever. Each side has two
 * one-second alpha tweens, one fading 0.18 to 1 and one fading 1 to 0.18. When either tween of one
 * pair finishes, its callback enables and restarts the other pair and disables the finished pair.
 * This alternation forms the loop.
 */
using UnityEngine;

public class ShanShuo : MonoBehaviour {

    private TweenAlpha mLeftStep1;
    private TweenAlpha mLeftStep2;
    private TweenAlpha mRightStep1;
    private TweenAlpha mRightStep2;


	// Use this for initialization
	void Awake () 
    {
        // Returns early once the tweens exist, so a second Awake adds no duplicate tween
        // components.
        if (mLeftStep1 != null)
        {
            return;
        }
        
        // The tween targets must sit at this exact child path under the marker, or FindChild
        // returns null and the method throws.
        GameObject left = transform.FindChild("ShanShuo(Clone)(Clone)/Left").gameObject;
        mLeftStep1 = left.AddComponent<TweenAlpha>();
        mLeftStep1.from = 0.18f;
        mLeftStep1.to = 1f;
        mLeftStep1.duration = 1f;
        mLeftStep1.style = UITweener.Style.Once;
        mLeftStep1.AddOnFinished(ToSetp2);


        mLeftStep2 = left.AddComponent<TweenAlpha>();
        mLeftStep2.to = 0.18f;
        mLeftStep2.from = 1f;
        mLeftStep2.duration = 1f;
        mLeftStep2.style = UITweener.Style.Once;
        mLeftStep2.AddOnFinished(ToStep1);

        GameObject right = transform.FindChild("ShanShuo(Clone)(Clone)/Right").gameObject;
        mRightStep1 = right.AddComponent<TweenAlpha>();
        mRightStep1.from = 0.18f;
        mRightStep1.to = 1f;
        mRightStep1.duration = 1f;
        mRightStep1.style = UITweener.Style.Once;
        mRightStep1.AddOnFinished(ToSetp2);


        mRightStep2 = right.AddComponent<TweenAlpha>();
        mRightStep2.to = 0.18f;
        mRightStep2.from = 1f;
        mRightStep2.duration = 1f;
        mRightStep2.style = UITweener.Style.Once;
        mRightStep2.AddOnFinished(ToStep1);

        // Only the fade-in pair starts running; the fade-out pair stays disabled until ToSetp2
        // enables it.
        mLeftStep1.enabled = true;
        mLeftStep1.ResetToBeginning();
        mRightStep1.enabled = true;
        mRightStep1.ResetToBeginning();

        mRightStep2.enabled = false;
        mLeftStep2.enabled = false;
	}

    private void ToStep1()
    {
        mLeftStep1.enabled = true;
        mLeftStep1.ResetToBeginning();
        mRightStep1.enabled = true;
        mRightStep1.ResetToBeginning();

        mRightStep2.enabled = false;
        mLeftStep2.enabled = false;
    }

    private void ToSetp2()
    {
        mLeftStep2.enabled = true;
        mLeftStep2.ResetToBeginning();
        mRightStep2.enabled = true;
        mRightStep2.ResetToBeginning();

       
        mRightStep1.enabled = false;
        mLeftStep1.enabled = false;
    }

  
	
}
