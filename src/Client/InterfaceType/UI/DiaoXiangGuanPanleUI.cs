/*
 * Runs a carousel of five model slots and five statue cards. Awake records each Camera/PosN slot's
 * start position and rotation, adds disabled position and rotation tweens to it, and wires the
 * Left and Right buttons. OnEnable fills the cards from the venue chosen in DiaoXiangUIData and
 * builds the bonus and title text, while OnDisable destroys any models held in mHero. A button
 * click or a horizontal touch drag calls SetMove, which tweens every slot and card toward a
 * neighbour's transform over 0.8 seconds. mMove blocks further moves until a position tween
 * finishes and calls MoveOver.
 */
using UnityEngine;
using System.Collections.Generic;

public class DiaoXiangGuanPanleUI : MonoBehaviour
{
    /// <summary>
    /// Static so that DiaoXiangItemUI can find slot i through its mIndex; each new panel's Awake
    /// overwrites the entries.
    /// </summary>
    public static GameObject[] mPostions = new GameObject[5];
    /// <summary>
    /// OnDisable destroys every entry that is not null.
    /// </summary>
    public static GameObject[] mHero = new GameObject[5];
    private DiaoXiangItemUI[] mItems = new DiaoXiangItemUI[5];

    private TweenPosition[] mTwPositions = new TweenPosition[5];
    private TweenRotation[] mTwRotations = new TweenRotation[5];
    private PostionMessage[] mPosMessages = new PostionMessage[5];

    private UILabel mDiaoXiangGuanName;
    private UILabel mAddInfo;
    private UILabel mTitle;

    private float mMoveTime;
    /// <summary>
    /// Touch x where a drag began, and how far the finger has moved since then; Update uses the
    /// sign of the offset to pick a direction.
    /// </summary>
    private float mOffX;
    private float mPhoneOffX;
    /// <summary>
    /// Set when a touch begins while no move is running and cleared once a drag starts a move, so
    /// one drag moves the carousel only one step.
    /// </summary>
    private bool mMove2 = false;
    /// <summary>
    /// True while a carousel step runs; the click handlers and Update set it, and MoveOver clears
    /// it.
    /// </summary>
    private bool mMove = false;
    void Awake()
    {
        for (int i = 0; i < mPostions.Length; i++)
        {
            // Slots are found as Camera/Pos1 to Pos5, and a missing child throws here.
            mPostions[i] = transform.FindChild("Camera/Pos" + (i + 1).ToString()).gameObject;

            mPosMessages[i] = new PostionMessage();
            mPosMessages[i].locPos = mPostions[i].gameObject.transform.localPosition;
            mPosMessages[i].locEulerAngles = mPostions[i].gameObject.transform.localEulerAngles;
            mTwPositions[i] = mPostions[i].gameObject.AddComponent<TweenPosition>();
            mTwPositions[i].enabled = false;
            mTwRotations[i] = mPostions[i].gameObject.AddComponent<TweenRotation>();
            mTwRotations[i].enabled = false;

            // When a slot's position tween finishes it calls MoveOver, which unlocks the next
            // step.
            mTwPositions[i].AddOnFinished(new EventDelegate.Callback(MoveOver));

        }

        mDiaoXiangGuanName = transform.FindChild("TiaoXiangName").GetComponent<UILabel>();
        mAddInfo = transform.FindChild("AddInfo").GetComponent<UILabel>();
        mTitle = transform.FindChild("Title").GetComponent<UILabel>();

        for (int i = 0; i < mItems.Length; i++)
        {
            mItems[i] = transform.FindChild("ItemList/Item" + (i + 1).ToString()).gameObject.AddComponent<DiaoXiangItemUI>();
            mItems[i].mIndex = i;
        }

        UIEventListener.Get(transform.FindChild("Left").gameObject).onClick = OnClickLeft;
        UIEventListener.Get(transform.FindChild("Right").gameObject).onClick = OnClickRight;


    }

    void MoveOver()
    {
        mMove = false;
    }

    void OnClickRight(GameObject obj)
    {
        if(!mMove)
        {
            mMove = true;

            // Right uses type 0, which moves each slot toward slot i+1.
            SetMove(0);
        }
    }

    void OnClickLeft(GameObject obj)
    {
        if (!mMove)
        {
            mMove = true;
            // Left uses type 1, which moves each slot toward slot i-1.
            SetMove(1);
        }
    }

    void OnEnable()
    {
        // Expects a venue to be selected before the panel is shown, with mDiaoXiangs holding at
        // least five entries because the loop indexes it by card; an entry may be null.
        DiaoXiangGuanData data = DiaoXiangUIData.Instance().mCurSelectGuanData;
        for (int i = 0; i < mItems.Length; i++ )
        {
            mItems[i].Init(data.mDiaoXiangs[i]);
        }

        mDiaoXiangGuanName.text = data.mVenueName;

        string add = string.Empty;
        Dictionary<int, int> dic = DiaoXiangUIData.Instance().GetAddValue();
        foreach(KeyValuePair<int,int> key in dic)
        {
            string todo = add;
            // Each pair becomes a colour-tagged property name, then its value, then four spaces;
            // an empty dictionary leaves the label blank.
            add =todo + "[35c0fe]" + UtilTools.GetProName(key.Key, false) + "[-] " + key.Value + "    ";

        }

        mAddInfo.text = add;
        // Every "x" in the template is replaced by the race name.
        mTitle.text = TextIndex.DiaoXiangAdd.Replace("x", UtilTools.GetRaceName(data.mRace));
    }

    void OnDisable()
    {
        for(int i = 0; i < mHero.Length;i++)
        {
            if(mHero[i] != null)
            {
                Object.DestroyObject(mHero[i]);
            }
        }
    }

    /// <summary>
    /// Type 0 targets index (i+1)%5, and any other type targets i-1 with 0 wrapping to 4. For
    /// example, with type 1 slot 0 heads for slot 4's transform and slot 3 for slot 2's. Each
    /// tween's from is the slot's current transform. Each card also tweens toward the card at the
    /// target index.
    /// </summary>
    void SetMove(int type)
    {
        int i = 0;
        if(type == 0)
        {
            for (i = 0; i < mPostions.Length; i++)
            {

                mTwPositions[i].from = mTwPositions[i].gameObject.transform.localPosition;
                mTwPositions[i].to = mTwPositions[(i + 1)%5].gameObject.transform.localPosition;
                mTwPositions[i].duration = 0.8f;
                mTwPositions[i].enabled = true;
                mTwPositions[i].ResetToBeginning();

                mTwRotations[i].from = mTwRotations[i].gameObject.transform.localEulerAngles;
                mTwRotations[i].to = mTwRotations[(i + 1) % 5].gameObject.transform.localEulerAngles;
                mTwRotations[i].duration = 0.8f;
                mTwRotations[i].enabled = true;
                mTwRotations[i].ResetToBeginning();

                mTwPositions[i].AddOnFinished(new EventDelegate.Callback(MoveOver));
                mItems[i].SetTween(mItems[(i+1)%5].gameObject.transform.localPosition,mItems[(i+1)%5].gameObject.transform.localScale);
            }
        }
        else
        {
            int j = 0;
            for (i = 0; i < mPostions.Length; i++)
            {

                j = i;
                // Index 0 wraps to the last slot.
                if(j-1 < 0)
                {
                    j = mPostions.Length-1;
                }
                else
                {
                    j = i-1;
                }

                mTwPositions[i].from = mTwPositions[i].gameObject.transform.localPosition;
                mTwPositions[i].to = mTwPositions[j].gameObject.transform.localPosition;
                mTwPositions[i].duration = 0.8f;
                mTwPositions[i].enabled = true;
                mTwPositions[i].ResetToBeginning();

                mTwRotations[i].from = mTwRotations[i].gameObject.transform.localEulerAngles;
                mTwRotations[i].to = mTwRotations[j].gameObject.transform.localEulerAngles;
                mTwRotations[i].duration = 0.8f;
                mTwRotations[i].enabled = true;
                mTwRotations[i].ResetToBeginning();

                mTwPositions[i].AddOnFinished(new EventDelegate.Callback(MoveOver));
                mItems[i].SetTween(mItems[j].gameObject.transform.localPosition, mItems[j].gameObject.transform.localScale);
            }
        }
    }

    void Update()
    {
        if (!DiaoXiangUIData.Instance().mUpdateMove)
        {
            return;
        }

        #region 手机
        // Update does nothing unless mUpdateMove is set. A touch that begins while idle records
        // its x, arms mMove2 and returns, so that frame makes no move.
        if (Input.touchCount > 0)
        {
            Touch t = Input.GetTouch(0);
            if (t.phase == TouchPhase.Began && mMove == false)
            {
                mPhoneOffX = Input.touches[0].position.x;
                mOffX = 0;
                mMove2 = true;
                return;
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved && mMove2 == true)
            {
                // The offset is the start x minus the current x. For example, a start of 500 and a
                // current x of 498 gives 2, which passes 1 and runs type 0 like the Right button;
                // a current x of 502 gives -2 and runs type 1.
                mOffX = mPhoneOffX - Input.touches[0].position.x;
                if (mOffX > 1.0f)
                {
                    SetMove(0);
                    mMove = true;
                    mMove2 = false;
                }

                if (mOffX < -1.0f)
                {
                    SetMove(1);
                    mMove = true;
                    mMove2 = false;
                }
            }
        }

        #endregion

    }
}
