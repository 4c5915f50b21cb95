/*
 * Drives one row of the discount activity list. SetInfo caches the row's data, looks up child
 * widgets once, and sets the condition text and claim button from rewardStatus. Status 1 enables a
 * yellow claim button, while 2 and 3 grey it out with different captions; entries with a gold cost
 * show that cost instead of a progress count. Clicking a claimable row sends a claim request and
 * stores the row in a static slot, which GoodsRewards later uses to switch that row to status 3
 * and pass its data on.
 */
using UnityEngine;
using operate_active;

public class DiscountItem : MonoBehaviour
{
    /// <summary>
    /// The row whose claim button was clicked last. GoodsRewards reads it, so a click must have set
    /// it before that call.
    /// </summary>
    static DiscountItem current;

    GameObject mPackages;
    UILabel mCondLable;
    GameObject mGetReward;
    UILabel mGetRewardLable;

    UILabel mCondDescLable;

    OperateDiscountItem mDatas;

    bool haveGet = false;

    /// <summary>
    /// Condition index sent with the claim request, copied from the data in SetInfo.
    /// </summary>
    private int mCondIndex = 0;
    bool IsInit = false;
    void Init()
    {
        // Lookups and click registration run once per component because IsInit stays true
        // afterwards. The children Packages, CondLable, GetReward, GoRewardLabel and CondDescLable
        // must exist.
        if (!IsInit)
        {
            mPackages = transform.FindChild("Packages").gameObject;
            mCondLable = transform.FindChild("CondLable").gameObject.GetComponent<UILabel>();
            mGetReward = transform.FindChild("GetReward").gameObject;
            mGetRewardLable = mGetReward.transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
            mCondDescLable = transform.FindChild("CondDescLable").GetComponent<UILabel>();

            UIEventListener listener = UIEventListener.Get(mGetReward);
            listener.onClick = OnClickGetReward;
            IsInit = true;
        }
    }
    public void SetInfo(OperateDiscountItem _Data)
    {
        // Init must run before any widget field is touched, so it comes first.
        Init();
        mDatas = _Data;
        mCondIndex = mDatas.index;
        mCondDescLable.GetComponent<UILabel>().text = mDatas.condDesc;
        PackageManager.Instance.InitPackageDatas(mPackages);
        InitState();
    }

    private void OnClickGetReward(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Only status 1 sends a request. Any click, whatever the status, still plays the sound and
        // becomes current.
        if (mDatas.rewardStatus == 1)
        {
            MessageSendManager.Instance().SendProto1339(DiscountDatasManager.Instance().CurrentActiveID, mCondIndex, "");
            ActivityManageData.Instance().IsUpdateListItem = false;
        }
        current = this;
    }
    /// <summary>
    /// 根据状态设置展示状态
    /// </summary>
    private void InitState()
    {
        // Status 1 shows the condition as fully met (for example, condValue 10 gives "10/10") and
        // enables the yellow button.
        if (1 == mDatas.rewardStatus)
        {
            if (mDatas.consumeGoldMoney > 0)//展示钻石领取
            {
                mCondLable.text = mDatas.consumeGoldMoney.ToString();
                mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_64_0;
            }
            else
            {
                mCondLable.text = mDatas.condValue + "/" + mDatas.condValue;
                mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
            }
            mGetReward.GetComponent<BoxCollider2D>().enabled = true;
            ActivityManageUI.ChangeButtonState(mGetReward, "buttonYellow");
            ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
        }
        else if (2 == mDatas.rewardStatus)
        {
            // Status 2 shows current progress (for example, currValue 4 of 10 gives "4/10") and
            // disables the button in grey.
            if (mDatas.consumeGoldMoney > 0)//展示钻石领取
            {
                mCondLable.text = mDatas.consumeGoldMoney.ToString();
                mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_64_0;
            }
            else
            {
                mCondLable.text = mDatas.currValue + "/" + mDatas.condValue;
                mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
            }
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            ActivityManageUI.ChangeButtonState(mGetReward, "button_hui");
            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
        }
        else if (3 == mDatas.rewardStatus)
        {
            // Status 3 shows full progress like status 1 but uses the already-claimed captions and
            // a disabled grey button. Any other status leaves the widgets unchanged.
            if (mDatas.consumeGoldMoney > 0)//展示钻石领取
            {
                mCondLable.text = mDatas.consumeGoldMoney.ToString();
                mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_58_0;
            }
            else
            {
                mCondLable.text = mDatas.condValue + "/" + mDatas.condValue;
                mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
            }
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            ActivityManageUI.ChangeButtonState(mGetReward, "button_hui");
            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
        }
    }

    /// <summary>
    /// Must only be called after a click has set current; it updates that row and hands its cached
    /// data to the package manager.
    /// </summary>
    static public void GoodsRewards()
    {
        current.ChangState();
        ActivityPackageManager.Instance.GetGoodsRewards(current.mDatas);
    }

    void ChangState()
    {
        // Only a row still at status 1 changes. Its button is greyed and disabled, and its caption
        // switches to the status 3 text. The cached data's rewardStatus is set to 3, so a later
        // InitState on the same data shows it as claimed.
        if (1 == mDatas.rewardStatus)
        {
            if (mDatas.consumeGoldMoney > 0)//展示钻石领取
            {
                mGetRewardLable.text = TextIndex.VIPPREFERPACKAGE_58_0;
            }
            else
            {
                mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
            }
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            ActivityManageUI.ChangeButtonState(mGetReward, "button_hui");
            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
            mDatas.rewardStatus = 3;
        }
    }

}
