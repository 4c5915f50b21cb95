/*
 * On-screen joystick driven by touches. A touch inside the background bounds takes ownership, the
 * ball follows it, and m_Direct holds the normalised direction from the centre. An arrow lights
 * blue when its component passes 0.25. With no touches, or when the owning finger ends or is
 * cancelled, ResetJoystick recentres everything. Start resolves children that are not assigned in
 * the inspector and caches the background bounds once.
 */
using System;
using UnityEngine;

public class GameJoystick : MonoBehaviour
{
    public UISprite m_backGround;

    public UISprite m_Left;
    public UISprite m_Right;
    public UISprite m_Up;
    public UISprite m_Down;
    public UISprite m_ball;

    public Vector3 m_DefaultPos;
    public Vector3 m_DefaultLocalPos;

    public Vector2 m_Direct;
    private Vector3 mPosition;
    /// <summary>
    /// -1 means no finger owns the stick.
    /// </summary>
    int mLastFingerId = -1;

    Bounds m_BGBound;

    /// <summary>
    /// Helper object moved to each touch's world position so its local position can be tested
    /// against the background bounds.
    /// </summary>
    GameObject m_Flag;

    public static GameJoystick s_GameJoystick;

    private float lastTouchTime;
    bool bPresssed = false;
	void Start()
	{
	    if (m_ball == null)
	    {
	        m_ball = transform.FindChild("Ball").GetComponent<UISprite>();
	        m_DefaultLocalPos = m_ball.transform.localPosition;
	        m_DefaultPos = mPosition = m_ball.transform.position;
	        m_Direct = new Vector2(0, 0);
	    }
	    if (m_backGround == null)
        {
            m_backGround = transform.FindChild("BG").GetComponent<UISprite>();
            m_Left = m_backGround.transform.FindChild("Left").GetComponent<UISprite>();
            m_Right = m_backGround.transform.FindChild("Right").GetComponent<UISprite>();
            m_Up = m_backGround.transform.FindChild("Up").GetComponent<UISprite>();
            m_Down = m_backGround.transform.FindChild("Down").GetComponent<UISprite>();
        }
        m_BGBound = m_backGround.CalculateBounds();
        m_Flag = transform.FindChild("Flag").gameObject;
		s_GameJoystick = this;
	}
    void OnDestory()
	{
	    s_GameJoystick = null;
	}
    
	bool IsFingerDown() { return mLastFingerId != -1; }

	public void ResetJoystick()
	{
		mLastFingerId = -1;
		m_ball.transform.localPosition = m_DefaultLocalPos;
        mPosition = m_DefaultPos;
		m_Direct = new Vector2(0, 0);
		bPresssed = false;
		AllArrowGray();	
	}

	public void AllArrowGray()
	{
	    m_Left.spriteName = "ArrowGray";
	    m_Up.spriteName = "ArrowGray";
	    m_Right.spriteName = "ArrowGray";
	    m_Down.spriteName = "ArrowGray";
	}
	private Vector3 _tempVector = Vector3.zero;
	void Update()
	{
		int nFinger = Input.touchCount;
		if (nFinger == 0)
		{
			ResetJoystick();
			return;
		}

		for (int i=0;i<nFinger;i++)
		{
			Touch t = Input.GetTouch(i);
			if (t.phase ==TouchPhase.Began)
            {

                float realtime = Time.time;
                float deltatime = realtime - lastTouchTime;
                // A touch that begins within 0.5 s of the last accepted one sends mPosition back
                // to the default and returns, which skips every remaining touch for this frame.
                if (deltatime < 0.5f)
                {
                    mPosition = m_DefaultPos;

                    return;
                }
                else
                {
                    lastTouchTime = realtime;
                }
            }


		    bool bDown = false;
			_tempVector.x = t.position.x;
			_tempVector.y = t.position.y;
			// Screen pixels become world space through the NGUI camera before the bounds test.
			mPosition = UICamera.mainCamera.ScreenToWorldPoint(_tempVector);
			m_Flag.transform.position = mPosition;
			Vector3 v = m_Flag.transform.localPosition;

		    if (m_BGBound.Contains(v))
		    {
		        bDown = true;
                bPresssed = true;
            }

            if (bDown)
            {
                // Any touch landing inside the bounds takes ownership, even if another finger
                // owned the stick.
                if ((mLastFingerId == -1) || (mLastFingerId != t.fingerId))
                {
                    mLastFingerId = t.fingerId;
                }
            }

            // The loop stops at the owning finger, so mPosition ends on its position.
            if (mLastFingerId == t.fingerId)
            {
                if ((t.phase == TouchPhase.Ended) || (t.phase == TouchPhase.Canceled))
                {
                    ResetJoystick();
                }
                break;
            }
		}
        // bPresssed stays true after the touch leaves the bounds until ResetJoystick clears it, so
        // the ball keeps tracking.
        if (bPresssed)
        {
            
            m_ball.transform.position = mPosition;
            Vector3 v = m_ball.transform.localPosition;
            float boundDis = v.sqrMagnitude;
            bool isFix = false;
            // Past a squared local distance of 12800 the ball is placed 80 units out along the
            // same direction; inside that it sits under the finger.
            if (boundDis > 12800f)
            {
                boundDis = 80;
                isFix = true;
            }
            else
            {
                m_ball.transform.localPosition = v;
            }
            v = v.normalized;
            m_Direct.x = v.x;
            m_Direct.y = v.y;
            AllArrowGray();
            // The checks are independent per axis, so diagonals light two arrows: direction (0.6,
            // 0.8) lights Right and Up. A centred ball gives a zero vector and lights none.
            if (m_Direct.x > 0.25f)
            {
                m_Right.spriteName = "ArrowBlue";
            }
            else if (m_Direct.x < -0.25f)
            {
                m_Left.spriteName = "ArrowBlue";
            }
            if (m_Direct.y > 0.25f)
            {
                m_Up.spriteName = "ArrowBlue";
            }
            else if (m_Direct.y < -0.25f)
            {
                m_Down.spriteName = "ArrowBlue";
            }

            if (isFix)
            {
                m_ball.transform.localPosition = v*80;
            }
        }
	}
	
}
