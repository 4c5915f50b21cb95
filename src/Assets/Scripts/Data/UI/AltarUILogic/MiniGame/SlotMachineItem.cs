/*
 * Places one slot-machine cell at a vertical slot, with slots 90 units apart, and tweens it there
 * with HOTween. A linear roll restores the sprite captured in Awake. The final, non-linear move
 * shows the digit that ZSGGLUI.rollNum holds for this cell's column.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System;

public class SlotMachineItem : MonoBehaviour
{
    /// <summary>
    /// Column index set by ZSGGLUI; it selects which rollNum entry this cell shows on its final
    /// stop.
    /// </summary>
    public int idx;
    UISprite sp_Icon;
    string IconName;
    void Awake()
    {
        sp_Icon = GetComponent<UISprite>();
        IconName = sp_Icon.spriteName;
    }

    public void MoveTo(int seq)
    {
        // Slot seq sits at y = -seq * 90, so slot 0 is at 0 and slot 9 is at -810.
        transform.localPosition = new Vector3(0, -seq * 90, 0);
    }

    public void TweenMoveTo(int seq, bool isLinear)
    {
        if (isLinear == true)
        {
            TweenMove(transform, transform.localPosition, new Vector3(0, -seq * 90, 0));
            sp_Icon.spriteName = IconName;
        }
        else
        {
            // Reaches the slot and then settles 1 unit below it, each leg taking 0.1 seconds, so
            // the final stop takes 0.2 seconds.
            TweenMove2Back(transform, transform.localPosition, new Vector3(0, -seq * 90, 0), new Vector3(0, -1 - seq * 90, 0));
            sp_Icon.spriteName = ZSGGLUI.rollNum[idx].ToString();
        }
    }

    private void TweenMove(Transform tr, Vector3 pos1, Vector3 pos2)
    {
        tr.localPosition = pos1;

        TweenParms parms = new TweenParms().Prop("localPosition", pos2).Ease(EaseType.Linear);

        HOTween.To(tr, 0.1f, parms);
    }

    private void TweenMove2Back(Transform tr, Vector3 pos1, Vector3 pos2, Vector3 pos3)
    {
        tr.localPosition = pos1;

        SequenceParms parms1 = new SequenceParms();

        Sequence seq = new Sequence(parms1);

        TweenParms parms = new TweenParms().Prop("localPosition", pos2).Ease(EaseType.Linear);

        seq.Append(HOTween.To(tr, 0.1f, parms));

        parms = new TweenParms().Prop("localPosition", pos3).Ease(EaseType.Linear);

        seq.Append(HOTween.To(tr, 0.1f, parms));

        seq.Play();

    }  

    IEnumerator DelayAction(float dTime, Action callback)
    {
        yield return new WaitForSeconds(dTime);
        callback();
    }
}
