/*
 * IconMove makes an icon hop while Play is on: after a random 5 to 7 second wait it runs four
 * chained tweens (down, back, up, back) and then starts a new wait. BuildFunctionItem finds its
 * Icon, Max and Sprite children by name, attaches IconMove to the icon, and keeps the Max marker's
 * visibility across disable and enable through mIfMax.
 */
using UnityEngine;

public class IconMove : MonoBehaviour
{
    /// <summary>
    /// The four tweens make one hop; each finished callback disables its own tween and starts the
    /// next, and Next4 ends the cycle.
    /// </summary>
    private TweenPosition mTwPos1;
    private TweenPosition mTwPos2;
    private TweenPosition mTwPos3;
    private TweenPosition mTwPos4;
    private float mCurTime = 0;
    private float mRange = 8;
    private float mTwTime = 0.18f;
    private float mMaxTime = 30;
    private Vector3 mStartPos;
    private bool mPlay = false;
    void Awake()
    {
        mCurTime = 0;
        mStartPos = gameObject.transform.localPosition;

        // With mRange 8 and a start y of 10, the icon drops to y 2 and rises to y 18, always at x
        // 0 and z 0.
        Vector3 from1 = new Vector3(0, mStartPos.y - mRange, 0);
        Vector3 to1 = new Vector3(0, mStartPos.y + mRange, 0);
        Vector3 from2 = new Vector3(0, mStartPos.y, 0);

        //第一段的上下移动
        mTwPos1 = gameObject.AddComponent<TweenPosition>();
        mTwPos1.from = from2;
        mTwPos1.to = from1;
        mTwPos1.duration = mTwTime;
        // Every tween is added disabled, so nothing moves until Update starts the first one.
        mTwPos1.enabled = false;
        mTwPos1.AddOnFinished(Next1);
        //回到起始点
        mTwPos2 = gameObject.AddComponent<TweenPosition>();
        mTwPos2.from = from1;
        mTwPos2.to = from2;
        mTwPos2.enabled = false;
        mTwPos2.duration = mTwTime;
        mTwPos2.AddOnFinished(Next2);

        //移动到最高点
        mTwPos3 = gameObject.AddComponent<TweenPosition>();
        mTwPos3.from = from2;
        mTwPos3.to = to1;
        mTwPos3.enabled = false;
        mTwPos3.duration = mTwTime;
        mTwPos3.AddOnFinished(Next3);
        //回到起始点
        mTwPos4 = gameObject.AddComponent<TweenPosition>();
        mTwPos4.from = to1;
        mTwPos4.to = from2;
        mTwPos4.enabled = false;
        mTwPos4.duration = mTwTime;
        mTwPos4.AddOnFinished(Next4);

        // The integer overload of Random.Range is used, so the wait is 5, 6 or 7 seconds and the
        // default of 30 is replaced.
        mMaxTime = Random.Range(5, 8);
    }

    void OnEnable()
    {
        // Clears the timer, stops every tween and snaps the icon back to its start; Stop reuses
        // this reset.
        mCurTime = 0;
        mTwPos1.enabled = false;
        mTwPos2.enabled = false;
        mTwPos3.enabled = false;
        mTwPos4.enabled = false;
        gameObject.transform.localPosition = mStartPos;
    }

    public void Stop()
    {
        mPlay = false;
        OnEnable();

    }

    public void Play()
    {
        // Only lets Update count, so the first hop comes after a full wait.
        mPlay = true;
    }

    private void Next1()
    {
        mTwPos1.enabled = false;
        mTwPos2.enabled = true;
        mTwPos2.ResetToBeginning();
    }
    private void Next2()
    {
        mTwPos2.enabled = false;
        mTwPos3.enabled = true;
        mTwPos3.ResetToBeginning();
    }
    private void Next3()
    {
        mTwPos3.enabled = false;
        mTwPos4.enabled = true;
        mTwPos4.ResetToBeginning();
    }
    private void Next4()
    {
        mTwPos4.enabled = false;
        // A fresh wait with a new random length begins here instead of chaining back to the first
        // tween.
        mCurTime = 0;
        mMaxTime = Random.Range(5, 8);
    }

    void Update()
    {
        if (mPlay == false)
        {
            return;
        }

        mCurTime += Time.deltaTime;

        // The timer keeps running during a hop, but one hop takes 4 × 0.18 = 0.72 seconds, well
        // under the 5 second minimum, and Next4 clears it again.
        if (mCurTime >= mMaxTime) //开始开启上下移动
        {
            //开启第一段的上下移动
            mTwPos1.enabled = true;
            mTwPos1.ResetToBeginning();
            mCurTime = 0;
        }
    }
}

public class BuildFunctionItem : MonoBehaviour
{
    public UISprite mIcon = null;
    public UISprite mMax = null;
    public UISprite mBg = null;
    public bool mIfMax = false;
    public IconMove mMove;

    void Awake()
    {
        // The array includes this object itself, and the match is on the exact name; if several
        // children share a name, the last one found wins.
        Transform[] trs = this.GetComponentsInChildren<Transform>();
        for (int i = 0, imax = trs.Length; i < imax; ++i)
        {
            if (trs[i].name.Equals("Icon"))
            {
                mIcon = trs[i].GetComponent<UISprite>();
                // mMove is set only when a child named Icon exists.
                mMove = mIcon.gameObject.AddComponent<IconMove>();
            }
            else
            {
                if (trs[i].name.Equals("Max"))
                {
                    mMax = trs[i].GetComponent<UISprite>();
                    mMax.gameObject.SetActive(false);
                }
                else
                {
                    if (trs[i].name.Equals("Sprite"))
                    {
                        mBg = trs[i].GetComponent<UISprite>();

                    }
                }
            }
        }
        // After setup the item hides itself and stays hidden until it is activated.
        this.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        //添加持久性的改变
        if (mIfMax == true)
        {
            mMax.gameObject.SetActive(true);
        }
        else
        {
            mMax.gameObject.SetActive(false);
        }
    }

    void OnDisable()
    {
        if(mBg != null)
        {
            mBg.color = Color.white;
        }

        // Records whether Max was showing before hiding it, so OnEnable can bring it back; the
        // background tint is also reset to white above.
        if (mMax != null && mMax.gameObject.activeSelf)
        {
            mIfMax = true;
        }
        else
        {
            mIfMax = false;
        }

        if(mMax != null)
        {
            mMax.gameObject.SetActive(false);
        }
    }
}
