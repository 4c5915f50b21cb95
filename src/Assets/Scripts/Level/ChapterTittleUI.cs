/*
 * Animates a chapter title label: two arrow children bob sideways in opposite directions, and the
 * label fades in after a short delay each time its text changes. OnEnable caches the label and the
 * arrows' rest positions once, then resets the fade. Update drives both animations every frame and
 * holds the label almost invisible while DetailObj or SweepObj is active.
 */
using UnityEngine;

public class ChapterTittleUI : MonoBehaviour
{
    public GameObject DetailObj;
    public GameObject SweepObj;
    public GameObject RightArrow;
    public GameObject LeftArrow;
    public Vector3 RightArrowPos;
    public Vector3 LeftArrowPos;
    public float CurTime;
    string mPreTittle = string.Empty;
    public float Speed = 3.0f;
    UILabel mLabel;

    void OnEnable()
    {
        if (mLabel == null)
        {
            mLabel = this.GetComponent<UILabel>();
            RightArrow = transform.Find("RightArrow").gameObject;
            RightArrowPos = RightArrow.transform.localPosition;
            LeftArrow = transform.Find("LeftArrow").gameObject;
            LeftArrowPos = LeftArrow.transform.localPosition;
        }
        mLabel.alpha = 0;
        CurTime = 0;
    }
    void Update()
    {
        Vector3 vec = RightArrowPos;
        // Sin of real time times 5 repeats about every 1.26 s, and the blend runs from 0 to 1, so
        // each arrow swings 5 units either side of its cached rest x.
        vec.x = Mathf.Lerp(RightArrowPos.x - 5, RightArrowPos.x + 5, 0.5f + Mathf.Sin(Time.realtimeSinceStartup * 5) / 2);
        RightArrow.transform.localPosition = vec;

        vec = LeftArrowPos;
        vec.x = Mathf.Lerp(LeftArrowPos.x + 5, LeftArrowPos.x - 5, 0.5f + Mathf.Sin(Time.realtimeSinceStartup * 5) / 2);
        LeftArrow.transform.localPosition = vec;
        if (DetailObj.activeSelf || SweepObj.activeSelf)
        {
            mLabel.alpha = 0.05f;
            return;
        }
        if (mPreTittle != mLabel.text)
        {
            mPreTittle = mLabel.text;
            mLabel.alpha = 0;
            CurTime = 0;
        }
        // A reset waits 0.35 s before fading; with Speed 3 the alpha then climbs from 0 to the
        // clamp of 1 in about a third of a second.
        if (CurTime < 0.35f)
        {
            CurTime += Time.deltaTime;
            return;
        }
        if (mLabel.alpha != 1)
        {
            mLabel.alpha += Speed * Time.deltaTime;
            if (mLabel.alpha > 1) {
                mLabel.alpha = 1;
            }
        }
    }
}
