/*
 * Drives one row of the exchange list. SetInfo fills up to three requirement icons, sets the
 * button label and shows "exchanged/maximum". InitState turns the button grey when a requirement
 * is short. A click re-checks the requirements and sends request 1335 with the activity ID and the
 * row's lay. The static GoodsRewards then removes that row when isShow is 0 and requests the
 * rewards using the stored lay.
 */
using UnityEngine;
using common;
using operate_active;

public class PropExchangeItem : MonoBehaviour
{
    /// <summary>
    /// The row whose exchange request was sent most recently; GoodsRewards acts on it.
    /// </summary>
    private static PropExchangeItem current;
    private GameObject mPackages;
    private GameObject mGoodsDescLable;
    private GameObject mGetReward;
    private UILabel mGetRewardLable;

    private OperateExchangeItem m_Datas;

    private bool haveGet = false;
    private int mLay;
    private bool IsInit;

    private UISprite[] mNeedGoodsIcon;
    private UILabel[] mNeedGoodsCount;

    /// <summary>
    /// Guarded by IsInit, so SetInfo can be called again without repeating the lookups and click
    /// wiring. Expects children Golds1 to Golds3, each holding a GoldsNum label.
    /// </summary>
    private void Init()
    {
        if (!IsInit)
        {
            mPackages = transform.FindChild("PackageBg").gameObject;
            mGoodsDescLable = transform.FindChild("GoodsDescLable").gameObject;
            mGetReward = transform.FindChild("GetReward").gameObject;
            mGetRewardLable = mGetReward.transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
            mNeedGoodsIcon = new UISprite[3];
            mNeedGoodsCount = new UILabel[3];
            for (int mIndex = 0; mIndex < mNeedGoodsIcon.Length; mIndex++)
            {
                mNeedGoodsIcon[mIndex] = transform.FindChild("Golds" + (mIndex + 1)).GetComponent<UISprite>();
                mNeedGoodsCount[mIndex] = mNeedGoodsIcon[mIndex].transform.FindChild("GoldsNum").GetComponent<UILabel>();
            }
            UIEventListener _getReward = UIEventListener.Get(mGetReward);
            _getReward.onClick = OnClickGetReward;
            IsInit = true;
        }
    }

    public void SetInfo(OperateExchangeItem _Data)
    {
        Init();
        m_Datas = _Data;
        // With one requirement, a required count of 0 hides the icon, moves the button to y 5.4
        // and changes its text. Slots 2 and 3 are always hidden on this path.
        if (_Data.condGoodsList.Count == 1)
        {
            goods_base _base = DataManager.Instance().GetGoodsFromID(_Data.condGoodsList[0].goodsId);
            if (_base != null)
            {
                mNeedGoodsIcon[0].spriteName = _base.imageId.ToString();
                mNeedGoodsCount[0].text = _Data.condGoodsList[0].num.ToString();

				if (_Data.condGoodsList[0].num==0)
				{
				    mGetReward.transform.localPosition=new Vector3(mGetReward.transform.localPosition.x,5.4f,mGetReward.transform.localPosition.z);
					mGetRewardLable.text=TextIndex.POWERPACKAGE_65_0;
				    mNeedGoodsIcon[0].gameObject.SetActive(false);
				}
				else
        		mGetRewardLable.text=TextIndex.GROWTHFUNDACTIVITY_28_1;

                for (int mIndex = 1; mIndex < mNeedGoodsIcon.Length; mIndex++)
                {
                    mNeedGoodsIcon[mIndex].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Hides the slots past the requirement count. Expects at most three requirements to
            // match the three-element arrays.
            for (int i = _Data.condGoodsList.Count; i < 3; i++)
            {
                mNeedGoodsIcon[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < _Data.condGoodsList.Count; i++)
            {
                goods_base _base = DataManager.Instance().GetGoodsFromID(_Data.condGoodsList[i].goodsId);
                if (_base != null)
                {
                    mNeedGoodsIcon[i].spriteName = _base.imageId.ToString();
                    mNeedGoodsCount[i].text = _Data.condGoodsList[i].num.ToString();
                    mNeedGoodsIcon[i].gameObject.SetActive(true);
                    // A requirement of 0 hides its icon. The button text is set by the last
                    // requirement processed: with counts [5, 0] it becomes POWERPACKAGE_65_0, with
                    // [0, 5] it becomes GROWTHFUNDACTIVITY_28_1, though the button stays moved.
                    if (_Data.condGoodsList[i].num==0)
                    {
                        mGetReward.transform.localPosition=new Vector3(mGetReward.transform.localPosition.x,5.4f,mGetReward.transform.localPosition.z);
                        mGetRewardLable.text=TextIndex.POWERPACKAGE_65_0;
                        mNeedGoodsIcon[i].gameObject.SetActive(false);
                        continue;
                    }
                    mGetRewardLable.text=TextIndex.GROWTHFUNDACTIVITY_28_1;
                }
            }
        }

        // Shows the exchange count so far against the maximum, for example "…: 2/5".
        mGoodsDescLable.GetComponent<UILabel>().text = TextIndex.GROWTHFUNDACTIVITY_28_1 + TextIndex.SHOPUI_741_0 + " : " + _Data.curExchangeTime + "/" + _Data.exchangeTimeMax;
        PackageManager.Instance.InitPackageDatas(mPackages);
        InitState();
    }

    /// <summary>
    /// Refreshes the button colour each time the row is shown again, once SetInfo has supplied
    /// data.
    /// </summary>
    void OnEnable()
    {
        if (m_Datas != null)
        {
            InitState();
        }
    }

    /// <summary>
    /// Only requirements whose goods appear in ShowGoodsList are checked. Requirements for other
    /// goods, and goods with no goods base found, count as satisfied. Any shortfall sets haveGet,
    /// which turns the button grey.
    /// </summary>
    private void InitState()
    {
        haveGet = false;
        bool isEnough = true;
        for (int i = 0; i < PropExchangeDatasManager.Instance().ShowGoodsList.Count; i++)
        {
            for (int j = 0; j < m_Datas.condGoodsList.Count; j++)
            {
                if (PropExchangeDatasManager.Instance().ShowGoodsList[i].goodsId == m_Datas.condGoodsList[j].goodsId)
                {
                    goods_base mGoods = DataManager.Instance().GetGoodsFromID(PropExchangeDatasManager.Instance().ShowGoodsList[i].goodsId);
                    if (mGoods != null)
                    {
                        if (mGoods.countNumber < m_Datas.condGoodsList[j].num)
                        {
                            isEnough = false;
                            break;
                        }
                    }
                }
            }
        }

        if (!isEnough)
        {
            haveGet = true;
        }
        if (haveGet)
        {
            ActivityManageUI.ChangeButtonState(mGetReward, "button_hui");
        }
        else
        {
            ActivityManageUI.ChangeButtonState(mGetReward, "buttonYellow");
        }
    }

    void OnClickGetReward(GameObject button)
    {
        // Repeats the InitState check at click time, since counts may have changed since the row
        // was drawn.
        bool isEnough = true;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // lay is saved before sending, so GoodsRewards can pass it when the response arrives.
        mLay = m_Datas.lay;
        for (int i = 0; i < PropExchangeDatasManager.Instance().ShowGoodsList.Count; i++)
        {
            for (int j = 0; j < m_Datas.condGoodsList.Count; j++)
            {
                if (PropExchangeDatasManager.Instance().ShowGoodsList[i].goodsId == m_Datas.condGoodsList[j].goodsId)
                {
                    goods_base mGoods = DataManager.Instance().GetGoodsFromID(PropExchangeDatasManager.Instance().ShowGoodsList[i].goodsId);
                    if (mGoods != null)
                    {
                        if (mGoods.countNumber < m_Datas.condGoodsList[j].num)
                        {
                            isEnough = false;
                            break;
                        }
                    }
                }
            }
        }

        if (isEnough)
        {
			MessageSendManager.Instance().SendProto1335(PropExchangeDatasManager.Instance().CurrentActiveID,mLay);
            current = this;
            ActivityManageData.Instance().IsUpdateListItem = false;
        }
        else
        {
            RewardPrompt();
        }
    }

    private void RewardPrompt()
    {
        // Shows a popup message with a 1-second duration argument.
        PopMsgData.Instance().ShowPopMsg(TextIndex.PROPEXCHANGEITEM_70_1, null, 1f);
    }

    private void DestroyData()
    {
        PropExchangeItemManager.DestroyItem(this.gameObject);
    }

    /// <summary>
    /// With isShow 0, the pending row is removed through the manager. In both cases rewards are
    /// requested for CurrentActiveID with the pending row's lay.
    /// </summary>
    public static void GoodsRewards(int isShow)
    {
        if (current != null && isShow == 0)
        {
            current.DestroyData();
        }
		ActivityPackageManager.Instance.GetGoodsRewards(PropExchangeDatasManager.Instance(), PropExchangeDatasManager.Instance().CurrentActiveID, current.mLay);
    }
}
