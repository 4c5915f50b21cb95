/*
 * Displays one unlock condition of an artifact. A met condition (status 1) gets one background,
 * the done text and the "block" sprite. An unmet one shows its current value in red over the
 * maximum, with the "lock" sprite.
 */
using artifact;
using UnityEngine;

public class ArtifaceConditionItem : MonoBehaviour
{

	private UILabel mDes;

	private UILabel mType;

	private UISprite mBg;

	private UISprite mLock;

	/// <summary>
	/// Read by ArtifactUI.OnClickOpen, which refuses to unlock while any row is false.
	/// </summary>
	public bool mContent = false;

	void Awake()
	{
		mDes = transform.FindChild("Info").GetComponent<UILabel>();
		mType = transform.FindChild("State").GetComponent<UILabel>();
		mBg = transform.FindChild("BG").GetComponent<UISprite>();
		mLock = transform.FindChild("Sprite").GetComponent<UISprite>();
	}

	public void Init(ArtifactCondItem data)
	{
		if (mBg == null )
		{
			Awake();
		}

		if (data.status == 1)
		{
			mContent = true;
			mBg.spriteName = "DI_JJC7";
			mType.text = TextIndex.DACHENG;
			mLock.spriteName = "block";
		}
		else
		{
			mContent = false;
			mBg.spriteName = "DI_JJC8";
			// NGUI colour markup: only the current value is red, and "[-]" ends the colour before
			// "/max".
			mType.text = "[FF0000]" + data.curValue + "[-]/" + data.maxValue;
			mLock.spriteName = "lock";
		}
		mLock.MakePixelPerfect();
		mDes.text = ArtifaceDataManager.Instance().GetArtifaceConditons((short)data.condId);
	}
}
