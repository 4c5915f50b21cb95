/*
 * Displays one attribute row of an artifact. The row has a name label, a bar filled in proportion
 * to current over maximum value, a "cur/max" or "Max" value label, and a change label that stays
 * hidden until needed. Init fills the row from an ArtifactAttrItem, calling Awake itself when the
 * child widgets are not cached yet. ChangeValue shows a coloured delta, and ClearChangeValue hides
 * it again.
 */
using artifact;
using UnityEngine;

public class ArtifaceAttributeItem : MonoBehaviour
{

	private UILabel mName;

	private UISprite mBar;

	private UILabel mChangeValue;

	private UILabel mBarValue;

	public ArtifactAttrItem mData;

	/// <summary>
	/// Full bar width in pixels, reached when curValue equals maxValue.
	/// </summary>
	private static float sBarLength = 205f;

	void Awake()
	{
		mName = transform.FindChild("Name").GetComponent<UILabel>();
		mBar = transform.FindChild("Bar/bar").GetComponent<UISprite>();
		mBarValue = transform.FindChild("Bar/BarValue").GetComponent<UILabel>();
		mChangeValue = transform.FindChild("Change").GetComponent<UILabel>();

		mChangeValue.gameObject.SetActive(false);
	}

	public void Init(ArtifactAttrItem data)
	{
		mData = data;
		if (mName == null)
		{
			Awake();
		}
		mName.text = UtilTools.GetProName(data.attrType, false);

		if (data.curValue == data.maxValue)
		{
			mBarValue.text = "Max";
		}
		else
		{
			mBarValue.text = data.curValue + "/" + data.maxValue;
		}


		if (data.curValue == 0)
		{
			mBar.gameObject.SetActive(false);
		}
		else
		{
			// Integer math truncates at each step. For example, cur 50 and max 200 give 50*100/200
			// = 25, then 25*205/100 = 51 pixels.
			mBar.width = data.curValue * 100 / data.maxValue * (int)sBarLength / 100;
			mBar.gameObject.SetActive(true);
		}
	}

	public void ChangeValue(int value)
	{
		if (!mChangeValue.gameObject.activeSelf)
		{
			mChangeValue.gameObject.SetActive(true);
		}

		// A zero change is shown as red "---" rather than "+0".
		if (value == 0)
		{
			mChangeValue.color = Color.red;
			mChangeValue.text = "---";
		}
		else if (value > 0)
		{
			mChangeValue.color = Color.green;
			mChangeValue.text = "+" + value;
		}
		else
		{
			mChangeValue.color = Color.red;
			mChangeValue.text = value + "";
		}
	}

	public void ClearChangeValue()
	{
		mChangeValue.gameObject.SetActive(false);
	}
}
