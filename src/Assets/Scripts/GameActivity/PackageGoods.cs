/*
 * Shows one previewed reward in a slot, and its tooltip while the slot is pressed. SetInfo takes
 * the first entry of ActivityPackageManager's DList, puts its icon, amount, quality background and
 * stars on the slot, then removes it. Calling SetInfo on several slots in a row therefore gives
 * each slot the next entry.
 */
using UnityEngine;
using System.Collections.Generic;
using common;

// 获得物品或数值的预览
public class PackageGoods : BaseUI
{
    GameObject mGoodsNumber;
    GameObject mStars;
    GameObject mGoods;
    MonoBehaviour m_data;
    private string _IconName;
    private int _GoodsNum;
    private string _GoodsName;
    private string _GoodsDesc;
    private string _Quality;
   
    public PackageGoods()
    {
     
    }

    public void SetInfo()
    {
        InitDatas();
    }
	
    public override void Init()
	{		
       	mGoodsNumber  = GetProperty("Number");
		mGoods =GetProperty("Icon");
		mStars = GetProperty("Star");	
   	}
    // 初始化数据
    void InitDatas()
    {
        UIInit("UIGobjItem");
   
        // With an empty DList the slot is left unchanged.
        if (ActivityPackageManager.Instance.DList.Count > 0)
        {
            Datas data = ActivityPackageManager.Instance.DList[0];
            if (data.mIconName != null)
            {
                _IconName = data.mIconName;
     			
                UISprite iconSprite = mGoods.GetComponent<UISprite>();
                if (iconSprite != null)
                {
                    iconSprite.spriteName = _IconName;
                }
            }
            _GoodsNum = data.mGoodsNum;
            mGoodsNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(_GoodsNum, true);
            // Name and description are kept only when non-null, so a reused slot keeps its old
            // text if the new entry has none.
            if (data.mGoodsName != null)
            {
                _GoodsName = data.mGoodsName;
            }
            if (data.mGoodsDesc != null)
            {
                _GoodsDesc = data.mGoodsDesc;
            }
            gameObject.GetComponent<UISprite>().spriteName = data.mQuality;
            
            if(mStars != null)
    		{
    			UtilTools.ResizeHeroStarNew(mStars, data.mGoodStar);
    		}
			
            ActivityPackageManager.Instance.DList.Remove(data);
        }
    }

    void OnPress(bool isPressed)
    {
        // The tag picks the tooltip panel: server target slots first, then the first-pay screen
        // while it is open, otherwise the activity screen. Only the first-pay panel also gets the
        // amount as text.
        if (gameObject.tag == "ServerTargerObj")
        {
            ServenTargetActivity.SetPanelState(isPressed, _GoodsName, _GoodsDesc, gameObject);
        }
        else
        {
            if (FirstPayUIData.Instance().InFirstPay)
            {
                FirstPayUI.SetPanelState(isPressed, _GoodsName, _GoodsDesc, _GoodsNum + string.Empty, gameObject);
            }
            else
            {
				ActivityManageUI.SetPanelState(isPressed, _GoodsName, _GoodsDesc, gameObject);
            }
        }
    }
}
