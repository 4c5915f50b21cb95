/*
 * Animates a guide finger: Update swaps which of children "1", "2", "3" is shown every 0.2
 * seconds, while a tween on "move2" repeatedly rises 150 units over 0.9 seconds.
 */
using UnityEngine;


public class GuideFingerMove : MonoBehaviour {
	GameObject[] mArr;
	private float mTime;
	private int mIndex = 0;
	TweenPosition mTwPos;
	void Awake()
	{
		mArr = new GameObject[3];
		mArr[0] = transform.FindChild("1").gameObject;
		mArr[1] = transform.FindChild("2").gameObject;
		mArr[2] = transform.FindChild("3").gameObject;

		mTwPos = transform.FindChild("move2").gameObject.AddComponent<TweenPosition>();
		mTwPos.AddOnFinished(new EventDelegate.Callback(OnFinishedMove));
		mTwPos.duration = 0.9f;
		Vector3 v = mTwPos.gameObject.transform.localPosition;
		mTwPos.from = mTwPos.gameObject.transform.localPosition;
		v.y += 150;
		mTwPos.to = v;
	}
	void OnFinishedMove()
	{
		// Rewinding on finish makes the move loop.
		mTwPos.enabled = true;
		mTwPos.ResetToBeginning();
	}
	void OnEnable()
	{
		// Each enable restarts the cycle at child "1".
		mIndex = 0;
		mTime = 0;
		mArr[0].gameObject.SetActive(true);
		mArr[1].gameObject.SetActive(false);
		mArr[2].gameObject.SetActive(false);
	}
	void Update()
	{
		if(mArr != null)
		{
			mTime += Time.deltaTime;
			if(mTime >= 0.2f)
			{
				// Modulo wraps the index: mIndex 2 hides "3", then 3 shows "1".
				mArr[mIndex%mArr.Length].gameObject.SetActive(false);
				mIndex ++;
				mArr[mIndex%mArr.Length].gameObject.SetActive(true);
				mTime = 0;
			}
		}
	}
}
