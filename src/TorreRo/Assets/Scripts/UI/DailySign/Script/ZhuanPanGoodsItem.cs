/*
 * Shows one reward slot on the lucky wheel. InitData finds the child widgets by name and fills the
 * icon, background and count from a LuckWheelGainItem. It also turns on one of two glow effects
 * according to item quality. SetSelect and SetUnSelect show or hide the Select child, and they
 * look up the widgets first if InitData has not run yet.
 */
using UnityEngine;
using operate_active;

public class ZhuanPanGoodsItem : MonoBehaviour
{
    UISprite mIcon;
    UISprite mIconBg;
    UISprite mSelect;
    UILabel mCount;
    GameObject mEffectJin;
    GameObject mEffectZi;

    public LuckWheelGainItem mData;

	/// <summary>
	/// Needs children named Icon, Select, Label, "guangyun jin" and "guangyun zi"; the background
	/// sprite is the component on this object itself.
	/// </summary>
	void Init()
	{
        mIconBg = GetComponent<UISprite>();
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mSelect = transform.FindChild("Select").GetComponent<UISprite>();
        mCount = transform.FindChild("Label").GetComponent<UILabel>();
        mEffectJin = transform.FindChild("guangyun jin").gameObject;
        mEffectJin.AddComponent<UIEffectQueue>().Init(gameObject, -1);
        mEffectZi = transform.FindChild("guangyun zi").gameObject;
        mEffectZi.AddComponent<UIEffectQueue>().Init(gameObject, -1);
	}

    public void InitData(LuckWheelGainItem data)
    {
        Init();
        mData = data;
        // Type 0 is a goods id looked up in DataManager. Any other type is drawn as a currency
        // sprite with a fixed background; value 3 gives sprite "money_3".
        if (data.type == 0)
        {
            goods_base info = DataManager.Instance().GetGoodsFromID(data.value);
            mIcon.spriteName = info.imageId.ToString();
            mIconBg.spriteName = UtilTools.GetItemBGByQulity(info.qualityType, info.goodsType);
            mCount.text = data.num.ToString();
            // Quality 4 shows only the zi glow, quality 5 shows only the jin glow, and any other
            // quality shows neither.
            if (info.qualityType == 4)
            {
                mEffectZi.gameObject.SetActive(true);
                mEffectJin.gameObject.SetActive(false);
            }
            else if (info.qualityType == 5)
            {
                mEffectZi.gameObject.SetActive(false);
                mEffectJin.gameObject.SetActive(true);
            }
            else
            {
                mEffectZi.gameObject.SetActive(false);
                mEffectJin.gameObject.SetActive(false);
            }
        }
        else
        {
            mIcon.spriteName = "money_" + data.value.ToString();
            mIconBg.spriteName = "HeadBg_2";
            mCount.text = data.num.ToString();
            mEffectZi.gameObject.SetActive(false);
            mEffectJin.gameObject.SetActive(false);
        }

        // Each refill clears the selection mark.
        mSelect.gameObject.SetActive(false);
    }

    public void SetSelect()
    {
        // The widgets may not be resolved yet if selection is set before InitData.
        if (mSelect == null)
        {
            Init();
        }
        mSelect.gameObject.SetActive(true);
    }

    public void SetUnSelect()
    {
        if (mSelect == null)
        {
            Init();
        }
        mSelect.gameObject.SetActive(false);
    }
}
