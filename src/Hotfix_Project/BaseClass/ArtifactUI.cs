/*
 * Drives the artifact panel. Awake wires the child widgets once, and while enabled the panel
 * registers ArtifaceUIData's handlers for messages 1022 to 1025. It shows either an open view
 * (attribute rows, tier buttons, cost) or a lock view (condition rows) for the artifact at
 * mCurSelect. Button clicks send requests through MessageSendManager. Update polls bit flags on
 * ArtifaceUIData: 1 redraws the selection, 4 swaps One/Ten for Save/Cancel, 8 swaps them back, and
 * 16 cancels a pending result after switching icons.
 */
using System.Collections.Generic;
using ProtoBuf;
using artifact;
using UnityEngine;

public class ArtifactUI : MonoBehaviour
{
    private GameObject mOpenObj;

    private GameObject mLockObj;

    private UILabel mCountNum;

    private UISprite mGoodsIcon;

    private UISprite mGoodsIcon2;

    private UISprite mArtifaceNameBG;

    private UILabel mArtifaceName;

    private UILabel mArtifaceName2;

    private ArtifaceListManager mListManager;

    private UILabel mGoodsValue;

    private UILabel mGoodsValue2;

    private UILabel mMoneyValue;

    private UISprite mMoneyIcon;

    private GameObject mSaveButton;

    private GameObject mCanelButton;

    private GameObject mOneButton;

    private GameObject mTenButton;

    /// <summary>
    /// Tier buttons for types 1, 2 and 3; the chosen one is kept in
    /// ArtifaceUIData.mCurSelectButton.
    /// </summary>
    private ArtifaceButton mChu;

    private ArtifaceButton mZhong;

    private ArtifaceButton mGao;

    private UIScrollView mScrollView;

    private UISprite mArtifaceIcon;

    void Awake()
    {
        mArtifaceNameBG = transform.FindChild("NameBG").GetComponent<UISprite>();
        mArtifaceName = transform.FindChild("Name").GetComponent<UILabel>();
        mArtifaceName2 = transform.FindChild("NameDes").GetComponent<UILabel>();

        mArtifaceIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        
        UIEventListener.Get(transform.FindChild("ShuoMing").gameObject).onClick = OnClickShuoMing;

        mOpenObj = transform.FindChild("Open").gameObject;

        UIEventListener.Get(mOpenObj.transform.FindChild("GetGoodPath").gameObject).onClick = OnClickGetGoodsPath;

        mListManager = transform.FindChild("MemberList/Table").gameObject.AddComponent<ArtifaceListManager>();

        // mType is the tier passed to GetConsumeData and Send1024Proto.
        mChu = mOpenObj.transform.FindChild("ChuJi").gameObject.AddComponent<ArtifaceButton>();
        mChu.mType = 1;
        UIEventListener.Get(mChu.gameObject).onClick = OnClickChuJi;

        mZhong = mOpenObj.transform.FindChild("ZhongJi").gameObject.AddComponent<ArtifaceButton>();
        mZhong.mType = 2;
        // Only the middle and high tiers are unmarked here; the first tier keeps its marker as
        // laid out.
        mZhong.UnSelect();
        UIEventListener.Get(mZhong.gameObject).onClick = OnClickZhongJi;

        mGao = mOpenObj.transform.FindChild("GaoJi").gameObject.AddComponent<ArtifaceButton>();
        mGao.mType = 3;
        mGao.UnSelect();
        UIEventListener.Get(mGao.gameObject).onClick = OnClickGaoJi;

        mSaveButton = mOpenObj.transform.FindChild("Save").gameObject;
        UIEventListener.Get(mSaveButton).onClick = OnClickSave;

        mCanelButton = mOpenObj.transform.FindChild("Canel").gameObject;
        UIEventListener.Get(mCanelButton).onClick = OnClickCanel;

        mOneButton = mOpenObj.transform.FindChild("One").gameObject;
        UIEventListener.Get(mOneButton).onClick = OnClickOne;
        mTenButton = mOpenObj.transform.FindChild("Ten").gameObject;
        UIEventListener.Get(mTenButton).onClick = OnClickTen;

        mGoodsIcon = mOpenObj.transform.FindChild("Consume/Icon").GetComponent<UISprite>();
        mGoodsValue = mOpenObj.transform.FindChild("Consume/GoodsCount").GetComponent<UILabel>();
        mMoneyValue = mOpenObj.transform.FindChild("Consume/MoneyCount").GetComponent<UILabel>();
        mMoneyIcon = mOpenObj.transform.FindChild("Consume/Money").GetComponent<UISprite>();
        mGoodsIcon2 = mOpenObj.transform.FindChild("Icon").GetComponent<UISprite>();
        mGoodsValue2 = mOpenObj.transform.FindChild("GoodsCount").GetComponent<UILabel>();


        mLockObj = transform.FindChild("Lock").gameObject;

        UIEventListener.Get(mLockObj.transform.FindChild("Button").gameObject).onClick = OnClickOpen;


        ArtifaceAttributeItem item = null;
        // Children named "1" to "5" become attribute rows. InitSelect fills them by position from
        // the artifact's attrList.
        for (int i = 1; i < 6; i++)
        {
            item = mOpenObj.transform.FindChild(i.ToString()).gameObject.AddComponent<ArtifaceAttributeItem>();
            ArtifaceUIData.Instance().mAttributeList.Add(item);
        }

        ArtifaceConditionItem citem = null;
        // Children "Conditions/1" to "Conditions/5" become condition rows, filled by position in
        // InitSelect.
        for (int i = 1; i < 6; i++)
        {
            citem = mLockObj.transform.FindChild("Conditions/" + i).gameObject.AddComponent<ArtifaceConditionItem>();
            ArtifaceUIData.Instance().mConditionList.Add(citem);
        }

        mScrollView = transform.FindChild("MemberList").GetComponent<UIScrollView>();
        // The consume goods icon is set once, on both the cost area and the owned-count area.
        int id = ArtifaceDataManager.Instance().GetConsumeGoodsID();
        goods_base list = DataManager.Instance().GetGoodsFromID(id);
        if (list != null)
        {
            mGoodsIcon.spriteName = list.imageId.ToString();
            mGoodsIcon2.spriteName = list.imageId.ToString();
        }
        UIEventListener.Get(transform.FindChild("Close").gameObject).onClick = OnCloseUI;
    }

    void OnDisable()
    {
        // Clears the row lists that Awake filled.
        ArtifaceUIData.Instance().mAttributeList.Clear();
        ArtifaceUIData.Instance().mConditionList.Clear();
        // Pairs with the registrations in OnEnable, so the handlers are only active while the
        // panel is shown.
        MessageHandle.instance().UnRegisterMessage(1022,
            ArtifaceUIData.Instance().OnMessage1022);
        MessageHandle.instance().UnRegisterMessage(1023,
            ArtifaceUIData.Instance().OnMessage1023);

        MessageHandle.instance().UnRegisterMessage(1024,
            ArtifaceUIData.Instance().OnMessage1024);

        MessageHandle.instance().UnRegisterMessage(1025,
            ArtifaceUIData.Instance().OnMessage1025);

        // Unselects the highlighted icon before the list is cleared, because mIconList[mCurSelect]
        // is no longer reachable after that.
        ArtifaceUIData.Instance().mIconList[ArtifaceUIData.Instance().mCurSelect].UnSelect();
        ArtifaceUIData.Instance().mIconList.Clear();
    }
    void OnEnable()
    {
        MessageHandle.instance().RegisterMessage(1022,
            ArtifaceUIData.Instance().OnMessage1022);
        MessageHandle.instance().RegisterMessage(1023,
            ArtifaceUIData.Instance().OnMessage1023);

        MessageHandle.instance().RegisterMessage(1024,
            ArtifaceUIData.Instance().OnMessage1024);

        MessageHandle.instance().RegisterMessage(1025,
            ArtifaceUIData.Instance().OnMessage1025);
        SetGoodsCount();

        // Each opening starts at the first artifact.
        ArtifaceUIData.Instance().mCurSelect = 0;

        // Toggling enabled makes Unity run the list manager's OnDisable and OnEnable again.
        mListManager.enabled = false;
        mListManager.enabled = true;

        // The chosen tier lives on the shared singleton, so it survives between openings; it
        // defaults to the first tier.
        if (ArtifaceUIData.Instance().mCurSelectButton == null )
        {
            ArtifaceUIData.Instance().mCurSelectButton = mChu;
        }
        mScrollView.ResetPosition();
        // InitSelect indexes mIconList by mCurSelect, so icons must already be registered at this
        // point.
        InitSelect();
    }

    private void InitSelect()
    {
        // Artifact ids are 1-based, so index 0 looks up artifact 1.
        ArtifaceData data = ArtifaceDataManager.Instance()
            .GetArtifaceData(ArtifaceUIData.Instance().mCurSelect + 1);
        mArtifaceNameBG.spriteName = "ShenQiName" + data.mNameBG + "_1";
        mArtifaceName.text = data.mName1;
        mArtifaceName2.text = data.mName2;
        mArtifaceName.gradientTop = data.mColorTop;
        mArtifaceName.gradientBottom = data.mColorBottom;
        mArtifaceName.effectColor = data.mColorOutLine;

        mArtifaceName2.gradientTop = data.mColorTop;
        mArtifaceName2.gradientBottom = data.mColorBottom;
        mArtifaceName2.effectColor = data.mColorOutLine;

        mArtifaceIcon.spriteName = "IconShenQi_" + data.mResID;
        mArtifaceIcon.MakePixelPerfect();

        ArtifaceUIData.Instance().mIconList[ArtifaceUIData.Instance().mCurSelect].Select();
        ArtifaceIconItem item = null;
        // Finds the icon whose mID matches the selection, to learn whether it is open.
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                item = ArtifaceUIData.Instance().mIconList[i];
                break;
            }
        }

        if (item.mOpen)
        {
            mLockObj.gameObject.SetActive(false);
            List<ArtifaceAttributeItem> ilist = ArtifaceUIData.Instance().mAttributeList;
            List<ArtifactAttrItem> list = null;
            // Takes the attribute list of the selected artifact from the server-supplied owned
            // list.
            for (int i = 0; i < ArtifaceUIData.Instance().mArtifaceListData.artifactList.Count; i++)
            {
                if (ArtifaceUIData.Instance().mArtifaceListData.artifactList[i].artifactId ==
                    ArtifaceUIData.Instance().mCurSelect + 1)
                {
                    list = ArtifaceUIData.Instance().mArtifaceListData.artifactList[i].attrList;
                    break;
                }
            }
            for (int i = 0; i < list.Count; i++)
            {
                ilist[i].Init(list[i]);
            }

            // A fresh selection starts in the normal state, with One/Ten showing and Save/Cancel
            // hidden.
            mSaveButton.gameObject.SetActive(false);
            mCanelButton.gameObject.SetActive(false);
            mOneButton.gameObject.SetActive(true);
            mTenButton.gameObject.SetActive(true);
            mOpenObj.gameObject.SetActive(true);

            InitConsume();
        }
        else
        {
            mOpenObj.gameObject.SetActive(false);
            List<ArtifaceConditionItem> ilist = ArtifaceUIData.Instance().mConditionList;
            // Condition rows are filled from mArtifaceConditonData.condList by position.
            List<ArtifactCondItem> list = ArtifaceUIData.Instance().mArtifaceConditonData.condList;

            for (int i = 0; i < list.Count; i++)
            {
                ilist[i].Init(list[i]);
            }

            mLockObj.gameObject.SetActive(true);
        }
    }

    void InitConsume()
    {
        // Unlike GetArtifaceData, this receives the zero-based index, together with the chosen
        // tier type.
        ArtifaceConsumeData cdata = ArtifaceDataManager.Instance().
            GetConsumeData(ArtifaceUIData.Instance().mCurSelect,
                ArtifaceUIData.Instance().mCurSelectButton.mType);
        // The money cost is hidden when its amount is 0 or its type is -1. Otherwise the icon is
        // "money_" plus the type.
        if (cdata.mAttrValue == 0 || cdata.mAttrType == -1 )
        {
            mMoneyValue.gameObject.SetActive(false);
            mMoneyIcon.gameObject.SetActive(false);
        }
        else
        {
            mMoneyValue.text = cdata.mAttrValue.ToString();
            mMoneyIcon.spriteName = "money_" + cdata.mAttrType;
            mMoneyValue.gameObject.SetActive(true);
            mMoneyIcon.gameObject.SetActive(true);
        }

        mGoodsValue.text = cdata.mGoodsCount.ToString();
    }

    /// <summary>
    /// Callback for the close-confirmation dialog: 1 saves the pending result and any other id
    /// cancels it. The handler then unsubscribes, so later dialogs do not reach it.
    /// </summary>
    private void HandleMessage( int id )
    {
        if (id == 1)
        {
            OnClickSave(null);
        }
        else
        {
            OnClickCanel(null);
        }

        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }

    void OnClickGetGoodsPath(GameObject obj)
    {
        int id = ArtifaceDataManager.Instance().GetConsumeGoodsID();
        UIManager.Instance().ShowSourceUI(id);
    }

    void OnClickShuoMing(GameObject obj)
    {
        UIManager.Instance().ShowHelpUI( EHelpType.SHENQI );
    }

    void OnCloseUI(GameObject obj)
    {
        // A visible Save button means a result is waiting, so the user is asked before the pending
        // result is handled.
        if (mSaveButton.activeSelf)
        {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.ShenQiTiXing, 1);
        }
        else
        {
            UIManager.Instance().CloseUI(GAMEUI.UI_Artifact);
        }

    }

    void OnClickOpen(GameObject obj)
    {
        List<ArtifaceConditionItem> list = ArtifaceUIData.Instance().mConditionList;
        // Every condition row must report mContent. Otherwise a red popup is shown and nothing is
        // sent.
        for (int i = 0; i < list.Count; i++)
        {
            if (!list[i].mContent)
            {
                PopMsgData.Instance().ShowPopMsg( TextIndex.NotContentCondition ,new Vector3(0,-0.5f,0),
                    Color.red );
                return;
            }
        }

        int id = 0;
        // This search yields mCurSelect + 1 when a matching icon exists and 0 otherwise; the same
        // lookup recurs in the handlers below.
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                id = ArtifaceUIData.Instance().mIconList[i].mID;
                break;
            }
        }
        MessageSendManager.Instance().Send1023Proto(id);
    }

    void OnClickOne(GameObject obj)
    {
        int id = 0;
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                id = ArtifaceUIData.Instance().mIconList[i].mID;
                break;
            }
        }
        // The last argument is 0 for a single attempt; OnClickTen sends 1.
        MessageSendManager.Instance().Send1024Proto(id, ArtifaceUIData.Instance().mCurSelectButton.mType,0);
    }

    void OnClickTen(GameObject obj)
    {
        int id = 0;
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                id = ArtifaceUIData.Instance().mIconList[i].mID;
                break;
            }
        }
        MessageSendManager.Instance().Send1024Proto(id, ArtifaceUIData.Instance().mCurSelectButton.mType, 1);
    }

    void OnClickSave(GameObject obj)
    {
        List<ArtifaceAttributeItem> list = ArtifaceUIData.Instance().mAttributeList;
        // Change labels are hidden before 1025 is sent with 1 to keep the result; OnClickCanel
        // sends 0 to discard it.
        for (int i = 0; i < list.Count; i++)
        {
            list[i].ClearChangeValue();
        }

        int id = 0;
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                id = ArtifaceUIData.Instance().mIconList[i].mID;
                break;
            }
        }
        MessageSendManager.Instance().Send1025Proto(id, 1);
    }

    void OnClickCanel(GameObject obj)
    {
        List<ArtifaceAttributeItem> list = ArtifaceUIData.Instance().mAttributeList;
        for (int i = 0; i < list.Count; i++)
        {
            list[i].ClearChangeValue();
        }

        int id = 0;
        for (int i = 0; i < ArtifaceUIData.Instance().mIconList.Count; i++)
        {
            if (ArtifaceUIData.Instance().mIconList[i].mID == ArtifaceUIData.Instance().mCurSelect + 1)
            {
                id = ArtifaceUIData.Instance().mIconList[i].mID;
                break;
            }
        }
        MessageSendManager.Instance().Send1025Proto(id, 0);
    }

    void OnClickChuJi(GameObject obj)
    {
        // Moves the tick from the old tier button to the new one, then refreshes the cost for the
        // new tier.
        if (ArtifaceUIData.Instance().mCurSelectButton != null)
        {
            ArtifaceUIData.Instance().mCurSelectButton.UnSelect();
        }

        ArtifaceUIData.Instance().mCurSelectButton = mChu;
        ArtifaceUIData.Instance().mCurSelectButton.SetSelect();

        InitConsume();
    }

    void OnClickZhongJi(GameObject obj)
    {
        if (ArtifaceUIData.Instance().mCurSelectButton != null)
        {
            ArtifaceUIData.Instance().mCurSelectButton.UnSelect();
        }

        ArtifaceUIData.Instance().mCurSelectButton = mZhong;
        ArtifaceUIData.Instance().mCurSelectButton.SetSelect();

        InitConsume();
    }

    void OnClickGaoJi(GameObject obj)
    {
        if (ArtifaceUIData.Instance().mCurSelectButton != null)
        {
            ArtifaceUIData.Instance().mCurSelectButton.UnSelect();
        }

        ArtifaceUIData.Instance().mCurSelectButton = mGao;
        ArtifaceUIData.Instance().mCurSelectButton.SetSelect();

        InitConsume();
    }

    void Update()
    {
        // Each flag is cleared only after its handling runs.
        if (ArtifaceUIData.Instance().CheckFlag(1))
        {
            InitSelect();
            ArtifaceUIData.Instance().ClearFlag(1);
        }

        // Swaps One/Ten for Save/Cancel and refreshes the owned goods count.
        if (ArtifaceUIData.Instance().CheckFlag(4))
        {
            mSaveButton.gameObject.SetActive(true);
            mCanelButton.gameObject.SetActive(true);
            mOneButton.gameObject.SetActive(false);
            mTenButton.gameObject.SetActive(false);
            SetGoodsCount();

            ArtifaceUIData.Instance().ClearFlag(4);
        }

        if (ArtifaceUIData.Instance().CheckFlag(16))
        {
            // mCurSelect already points at the newly clicked icon, so the pending result is
            // cancelled for mLastSelect + 1, the artifact that was left.
            if (mSaveButton.activeSelf)
            {
                List<ArtifaceAttributeItem> list = ArtifaceUIData.Instance().mAttributeList;
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].ClearChangeValue();
                }

                MessageSendManager.Instance().Send1025Proto(ArtifaceUIData.Instance().mLastSelect+1, 0);
            }

            ArtifaceUIData.Instance().ClearFlag(16);
        }

        // Restores One/Ten and hides Save/Cancel.
        if (ArtifaceUIData.Instance().CheckFlag(8))
        {
            mSaveButton.gameObject.SetActive(false);
            mCanelButton.gameObject.SetActive(false);
            mOneButton.gameObject.SetActive(true);
            mTenButton.gameObject.SetActive(true);


            ArtifaceUIData.Instance().ClearFlag(8);
        }

    }

    void SetGoodsCount()
    {
        int id = ArtifaceDataManager.Instance().GetConsumeGoodsID();
        goods_base data = DataManager.Instance().GetGoodsFromID(id);
        // Shows "0" when the goods entry is missing or its count is not positive.
        if (data != null && data.countNumber > 0)
        {
            mGoodsValue2.text = data.countNumber.ToString();
        }
        else
        {
            mGoodsValue2.text = "0";
        }
    }
}
