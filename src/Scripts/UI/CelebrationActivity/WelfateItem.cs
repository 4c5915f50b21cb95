/*
 * Shows one row of the welfare award list. SetInfo binds an OperateAwardItem and styles the row by
 * its rewardStatus: 1 is claimable, 2 is not yet reached and 3 is claimed. Clicking a claimable
 * row sends request 1323 with the row's condValue, and the click also records the row in the
 * static current field. The static GoodsRewards then acts on that recorded row, marking it claimed
 * and passing the welfare award list and condValue to ActivityPackageManager, so a click must come
 * before it.
 */
using UnityEngine;
using operate_active;

public class WelfateItem : MonoBehaviour {

    /// <summary>
    /// Holds the last row clicked; GoodsRewards reads it, so it is null until some row has been
    /// clicked.
    /// </summary>
    static WelfateItem current;

    private GameObject mBGLeft;
    private UILabel mCondDesc;
    private GameObject mGetReward;
    private UILabel mGetRewardLable;
    private GameObject mpackageBG;

    private GameObject mPackage;

    private OperateAwardItem mDatas;

    bool haveGet = false;
    /// <summary>
    /// Copied from the bound data; it identifies the award both in request 1323 and in
    /// GetGoodsRewards.
    /// </summary>
    int mCondValue;

    bool IsInit = false;

    /// <summary>
    /// Child lookups run once, guarded by IsInit, so SetInfo can be called again on a reused row.
    /// onClick is assigned with =, not +=, so the handler is never stacked.
    /// </summary>
    private void Init()
    {
        if (IsInit == false)
        {
            mPackage = transform.FindChild("Packages").gameObject;
            mBGLeft = transform.FindChild("BGLeft").gameObject;
            mCondDesc = transform.FindChild("CondDescLable").GetComponent<UILabel>();
            mGetReward = transform.FindChild("GetReward").gameObject;
            mGetRewardLable = transform.FindChild("GoRewardLabel").gameObject.GetComponent<UILabel>();
            mpackageBG = mGetReward.transform.FindChild("packageBG").gameObject;

            UIEventListener listener = UIEventListener.Get(mGetReward);
            listener.onClick = OnClickGetReward;

            IsInit = true;
        }
    }

    /// <summary>
    /// 设置单项数据
    /// </summary>
    public void SetInfo(OperateAwardItem _Data)
    {
        Init();
        mDatas = _Data;
        mCondValue = mDatas.condValue;
        mCondDesc.text = mDatas.condDesc;

        PackageManager.Instance.InitPackageDatas(mPackage);

        InitState();
    }

    /// <summary>
    /// 初始化状态
    /// </summary>
    void InitState()
    {
        //可领取
        if (mDatas.rewardStatus == 1)
        {
            mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_0;
            mGetReward.GetComponent<BoxCollider2D>().enabled = true;

            ActivityManageUI.ChangeButtonState(mGetReward, "YellowRight");
            ActivityManageUI.ChangeButtonState(mBGLeft, "YellowLeft");
            mpackageBG.SetActive(true);
            mGetReward.SetActive(true);
            ActivityFontColor.Instance().WriteNormalEffect(mGetRewardLable);
            ActivityFontColor.Instance().WriteNormalEffect(mCondDesc);
        }
        //未达成
        else if (mDatas.rewardStatus == 2)
        {
            mGetRewardLable.text = TextIndex.SERVERTARGETITEM_41_1;
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            ActivityManageUI.ChangeButtonState(mGetReward, "BlueRight");
            ActivityManageUI.ChangeButtonState(mBGLeft, "BlueLeft");
            mpackageBG.SetActive(false);
            mGetReward.SetActive(true);
            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
            ActivityFontColor.Instance().GrayEffect(mCondDesc);
        }
        //已领取
        else if (mDatas.rewardStatus == 3)
        {
            mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            mGetReward.SetActive(false);
            ActivityManageUI.ChangeButtonState(mBGLeft, "GrayLeft");

            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
            ActivityFontColor.Instance().GrayEffect(mCondDesc);
        }
    }

    void OnClickGetReward(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // For any status other than 1, a click only plays the sound and records this row in
        // current.
        if (mDatas.rewardStatus == 1)
        {
            MessageSendManager.Instance().SendProto1323(mCondValue);
            ActivityManageData.Instance().IsUpdateListItem = false;
        }

        current = this;
    }

    /// <summary>
    /// Requires a prior click; current is null until then.
    /// </summary>
    public static void GoodsRewards()
    {
        current.ChangState();
        ActivityPackageManager.Instance.GetGoodsRewards(GrowFundDatas.Instance().welfateCondsAwardsList, current.mCondValue);
    }

    /// <summary>
    /// Applies the same claimed look as status 3 in InitState. It also writes 3 into mDatas, so
    /// later clicks on this row no longer send 1323.
    /// </summary>
    void ChangState()
    {
        if (mDatas.rewardStatus == 1)
        {
            mGetRewardLable.text = TextIndex.POWERPACKAGE_59_0;
            mGetReward.GetComponent<BoxCollider2D>().enabled = false;
            mGetReward.SetActive(false);
            ActivityManageUI.ChangeButtonState(mBGLeft, "GrayLeft");
            ActivityFontColor.Instance().GrayEffect(mGetRewardLable);
            ActivityFontColor.Instance().GrayEffect(mCondDesc);
            mDatas.rewardStatus = 3;
        }
    }
}
