/*
 * Slides a panel sideways after a one-finger swipe, so that a background wider than the screen can
 * be seen at either edge. Awake works out how far the panel may travel from centre, and OnEnable
 * recentres the Container child. Update either plays a running slide or watches touches to start
 * one. A slide starts only after a touch begins and then moves more than one pixel. The static
 * sTextureCanMove switch, which other UI clears, blocks new slides.
 */
using UnityEngine;

public class SociatyBGMove:MonoBehaviour 
{
	GameObject mTexture;
	const float _moveTime = 0.35f;
	Vector2 _target = new Vector2(100,100);
	Vector2 _from = new Vector2(0,0);
	float _timeCount;
	float mOffX;
	float mOffMax;
	public GameObject mPanel;
	bool mMove;
	public static bool sTextureCanMove = true;
	bool mMove2;
	float mPhoneOffX;
	Vector3 mPosTemp = Vector3.zero;
	
	void Awake()
	{
		UIRoot frame = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
		float frameScale = (float)frame.activeHeight / (float)Screen.height;
		// This is half of what 1024 exceeds the screen width in UI units by, minus one. Example:
		// with frameScale 0.9 and a 960-pixel screen, the width is 864, so mOffMax is
		// (1024-864)/2-1 = 79. On a wider screen it is zero or negative, and Update never starts a
		// slide.
		mOffMax = (1024 - Screen.width * frameScale)/2 - 1;
	}
	
	void OnEnable()
	{
		if(mPanel != null)
		{
			mTexture = mPanel.transform.FindChild("Container").gameObject;
			Vector3 pos = mTexture.transform.localPosition;
			pos.x = 0;
			mTexture.transform.localPosition = pos;			
		}
	}
	
	void Update()
	{
		if(mMove)
		{
			_timeCount += Time.deltaTime;
			// Lerp clamps t at 1, so the last frame lands exactly on _target even when _timeCount
			// overshoots 0.35.
			mPanel.transform.localPosition = Vector2.Lerp(_from, _target, _timeCount/_moveTime);
			if(_timeCount >= _moveTime)
			{
				mMove = false;
				mOffX = 0;
			}			
		}
		else
		{
			if(sTextureCanMove == false)
				return ;

			if(mOffMax <= 0)
				return ;
			
			Vector2 pos = Vector2.zero;
			pos = new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y);
			
            if(Input.touchCount > 0)
            {
                Touch t = Input.GetTouch(0);
                if(t.phase == TouchPhase.Began)
                {
					mPhoneOffX = Input.touches[0].position.x;
					mOffX = 0;
					mMove2 = true;
					return ;
                }
            }
			if(Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Moved && mMove2 == true)
				{
					// The offset is positive when the finger has moved left since touching down,
					// which sends the panel to +mOffMax; a rightward move sends it to -mOffMax.
					// Clearing mMove2 limits each touch to one slide.
					mOffX = mPhoneOffX - Input.touches[0].position.x;
					if(mOffX >1)
                    {
                        mMove = true;
                        _timeCount = 0;
                        mPosTemp = mPanel.gameObject.transform.localPosition;
                        _from = mPanel.gameObject.transform.localPosition;
                        mPosTemp.x = mOffMax;
                        _target = mPosTemp;
                        mMove2 = false;
   					}
					if(mOffX <-1)
                    {
                        mMove = true;
                        _timeCount = 0;
                        mPosTemp = mPanel.gameObject.transform.localPosition;
                        _from = mPanel.gameObject.transform.localPosition;
                        mPosTemp.x = -mOffMax;
                        _target = mPosTemp;
                        mMove2 = false;
					}
				
				}
			}
		}
	}
	
}
