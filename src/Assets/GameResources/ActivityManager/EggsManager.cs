/*
 * Runs the gold egg smashing panel. EggsManagerData is a lazily created shared holder for the
 * open-panel response, the smash response, the last tapped egg and a refresh marker, with flags
 * from Flagable. Tapping an unopened egg stores it as current and sets flag 4, which
 * EggsManager.Update turns into a hammer swing; when the swing ends, the smash request goes out
 * with that egg's position. Flag 1 plays the multiplier effect and adds the reward to the daily
 * total, and closing the effect opens the reward dialog, whose callback redraws the eggs.
 */
using UnityEngine;
using System;
using operate_active;
using common;
using System.Collections.Generic;

public class EggsInfo : MonoBehaviour
{
    /// <summary>
    /// 次数
    /// </summary>
    UISprite mCount;

    /// <summary>
    /// 图标
    /// </summary>
    UISprite mIcon;

    /// <summary>
    /// 已打开状态
    /// </summary>
    GameObject mOpen;

    /// <summary>
    /// 当前位置
    /// </summary>
    public int mPos;

    /// <summary>
    /// 提示信息
    /// </summary>
    GameObject mInfo;

    TweenAlpha mTwA;

    float mTime;

    public GameObject mPoint;

    void Awake()
    {
        // The children NotOpen, NotOpen/Point, Open/BeiShu and NotOpen/Sprite must exist under
        // each egg.
        mPoint = transform.FindChild("NotOpen/Point").gameObject;
        mIcon = transform.FindChild("NotOpen").GetComponent<UISprite>();
        mIcon.gameObject.AddComponent<UIEventListener>().onClick = OnClickIcon;
        mOpen = transform.FindChild("Open").gameObject;
        mCount = mOpen.transform.FindChild("BeiShu").GetComponent<UISprite>();
        mInfo = transform.FindChild("NotOpen/Sprite").gameObject;
        mTwA = mInfo.AddComponent<TweenAlpha>();
        // The hint object hides itself each time its fade tween finishes.
        mTwA.AddOnFinished(OnFinishedTw);
        mInfo.gameObject.SetActive(false);
    }

    /// <summary>
    /// 播放的动画完成了
    /// </summary>
    void OnFinishedTw()
    {
        mInfo.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        // The hint first appears 1 to 5 seconds after each enable.
        mTime = UnityEngine.Random.Range(1f, 5f);
    }
    void Update()
    {
        mTime -= Time.deltaTime;
        // At zero the hint fades in again from the tween's start, and a new random 1 to 5 second
        // wait is drawn.
        if (mTime <= 0)
        {
            mTwA.enabled = true;
            mTwA.ResetToBeginning();
            mInfo.SetActive(true);
            mTime = UnityEngine.Random.Range(1f, 5f);
        }
    }

    public void InitOpen(GoldEggEggItem Info)
    {
        // A pos above zero marks an opened egg. Only multipliers 3, 6 and 10 have sprites; other
        // values keep the previous sprite.
        if (Info.pos > 0)
        {
            mIcon.gameObject.SetActive(false);
            mOpen.gameObject.SetActive(true);
            switch (Info.times)
            {
                case 3:
                    mCount.spriteName = "ICON_3B";
                    break;
                case 6:
                    mCount.spriteName = "ICON_6B";
                    break;
                case 10:
                    mCount.spriteName = "ICON_10B";
                    break;
            }
        }
        else
        {
            mIcon.gameObject.SetActive(true);
            mOpen.gameObject.SetActive(false);
        }
    }

    public void InitNotOpen()
    {
        mIcon.gameObject.SetActive(true);
        mOpen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the same opened state as InitOpen, driven by a multiplier alone. It is used after a
    /// smash when the response holds no egg list.
    /// </summary>
    public void SetOpen(int times)
    {
        mIcon.gameObject.SetActive(false);
        mOpen.gameObject.SetActive(true);
        int temp = times;
        switch (temp)
        {
            case 3:
                mCount.spriteName = "ICON_3B";
                break;
            case 6:
                mCount.spriteName = "ICON_6B";
                break;
            case 10:
                mCount.spriteName = "ICON_10B";
                break;
        }
    }

    void OnClickIcon(GameObject obj)
    {
        // Records this egg for the hammer swing and the smash request. Flag 4 is handled by
        // EggsManager.Update on a later frame.
        EggsManagerData.Instance().mCurEgg = this;
        EggsManagerData.Instance().SetFlag(4, 0);
    }
}

public class EggsManager : MonoBehaviour
{

    /// <summary>
    /// 砸金蛋活动的名字
    /// </summary>
    UILabel mTitle;

    /// <summary>
    /// 活动倒计时
    /// </summary>
    UILabel mTime;

    /// <summary>
    /// 可砸的次数
    /// </summary>
    UILabel mCanGetCount;

    /// <summary>
    /// 消耗道具的数量
    /// </summary>
    UILabel mConsumeGoodCount;

    /// <summary>
    /// 消耗的货币数量
    /// </summary>
    UILabel mConsumeMoneyCount;

    UISprite mConsumeMoneyIcon;

    /// <summary>
    /// 获取货币的数量
    /// </summary>
    UILabel mGetMoneyCount;

    UISprite mGetMoneyIcon;

    /// <summary>
    /// 锤子的数量
    /// </summary>
    UILabel mSurplusCount;

    /// <summary>
    /// 三个砸金蛋的
    /// </summary>
    EggsInfo[] mEggsArr;

    DateTime mEndTime;

    /// <summary>
    /// 砸中后的特效
    /// </summary>
    GameObject mEffect;

    UISprite mEffectTimes;

    TweenScale mEffectTws;

    TweenAlpha mEffectAlpha;

    GameObject mMove;

    float m_Height_s;
    /// <summary>
    /// 锤子砸的动画
    /// </summary>
    TweenRotation mChuiZiTwr;

    /// <summary>
    /// 砸中后 倍数图片的转动效果
    /// </summary>
    TweenRotation mHitTimeRotation;

    GameObject mEffectBG;

    UILabel mInfo;

    GameObject mTypeIcon;

    void Awake()
    {
        mTypeIcon = transform.FindChild("BG/Type").gameObject;
        mInfo = transform.FindChild("BG/Info").GetComponent<UILabel>();

        // Ratio of the UI root's active height to the screen height in pixels, for converting
        // screen units to UI units. For example, 720 / 1080 gives about 0.667.
        m_Height_s = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight / (float)Screen.height;

        mTitle = gameObject.transform.FindChild("Title").GetComponent<UILabel>();
        mTime = gameObject.transform.FindChild("Time").GetComponent<UILabel>();
        mCanGetCount = gameObject.transform.FindChild("Count").GetComponent<UILabel>();
        mConsumeGoodCount = gameObject.transform.FindChild("Count2").GetComponent<UILabel>();
        mConsumeMoneyCount = gameObject.transform.FindChild("Count3").GetComponent<UILabel>();
        mConsumeMoneyIcon = gameObject.transform.FindChild("Icon3").GetComponent<UISprite>();
        mGetMoneyCount = gameObject.transform.FindChild("Count4").GetComponent<UILabel>();
        mGetMoneyIcon = gameObject.transform.FindChild("Icon4").GetComponent<UISprite>();
        mSurplusCount = gameObject.transform.FindChild("Count5").GetComponent<UILabel>();
        mMove = gameObject.transform.FindChild("Move").gameObject;
        mMove.gameObject.SetActive(false);
        // The hammer swings from -20 to 60 degrees around z over 0.6 seconds, and its end calls
        // OnZaChuiZi. It stays disabled until flag 4 restarts it.
        mChuiZiTwr = mMove.AddComponent<TweenRotation>();
        mChuiZiTwr.from = new Vector3(0, 0, -20);
        mChuiZiTwr.to = new Vector3(0, 0, 60);
        mChuiZiTwr.duration = 0.6f;
        mChuiZiTwr.AddOnFinished(OnZaChuiZi);
        mChuiZiTwr.enabled = false;
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = ClosePanel;
        // Each egg holds a 1-based position that matches the pos of server egg items and is sent
        // with the smash request.
        mEggsArr = new EggsInfo[3];
        mEggsArr[0] = transform.FindChild("Egg1").gameObject.AddComponent<EggsInfo>();
        mEggsArr[0].mPos = 1;
        mEggsArr[1] = transform.FindChild("Egg2").gameObject.AddComponent<EggsInfo>();
        mEggsArr[1].mPos = 2;
        mEggsArr[2] = transform.FindChild("Egg3").gameObject.AddComponent<EggsInfo>();
        mEggsArr[2].mPos = 3;
        mEffectBG = transform.FindChild("EffectBG").gameObject;
        mEffectBG.gameObject.SetActive(false);

        mEffect = transform.FindChild("Effect").gameObject;

        mEffectTws = mEffect.AddComponent<TweenScale>();
        mEffectTws.from = Vector3.zero;
        mEffectTws.to = Vector3.one;
        mEffectTws.duration = 0.5f;

        mEffectAlpha = mEffect.AddComponent<TweenAlpha>();
        mEffectAlpha.from = 0;
        mEffectAlpha.to = 255;
        mEffectAlpha.duration = 0.5f;

        mEffectTimes = transform.FindChild("Effect/BeiShu").GetComponent<UISprite>();

        mHitTimeRotation = mEffectTimes.gameObject.AddComponent<TweenRotation>();
        mHitTimeRotation.from = Vector3.zero;
        mHitTimeRotation.to = new Vector3(0, 0, 360);
        mHitTimeRotation.duration = 0.5f;

        // The background behind the multiplier spins a full turn every 6 seconds in a loop, unlike
        // the one-shot 0.5 second spin of the multiplier itself.
        var bgtwr = transform.FindChild("Effect/BeiShuBG").gameObject.AddComponent<TweenRotation>( );
        bgtwr.from = Vector3.zero;
        bgtwr.to = new Vector3(0, 0, 360);
        bgtwr.duration = 6;
        bgtwr.style = UITweener.Style.Loop;

        //点击背景特效也关闭
        UIEventListener.Get(mEffectBG).onClick = OnCloseEffect;
        //点击充值按钮
        UIEventListener.Get(transform.FindChild("Button").gameObject).onClick = OnClickChongZhi;

    }

    void OnClickChongZhi(GameObject obj)
    {
        // Marks that the player went to recharge; OnEnable and OnDisable reset this marker to
        // false.
        EggsManagerData.Instance().mRefreshdEgg = true;
        GoToDataManager.Instance().RechargeUI(GAMEUI.UI_NONE);
    }

    void OnCloseEffect(GameObject obj)
    {
        mEffectBG.gameObject.SetActive(false);
        mEffect.gameObject.SetActive(false);

        // Rewards are copied from the smash response into new lists for the reward dialog, which
        // calls RefreshEgg when it is done.
        List<GoodsItem> Goods = new List<GoodsItem>();

        List<AttriTypeValueItem> attris = new List<AttriTypeValueItem>();

        for (int i = 0; i < EggsManagerData.Instance().mMessageEggs.attrItems.Count; ++i)
        {
            AttriTypeValueItem attr = new AttriTypeValueItem();
            attr.attriType = EggsManagerData.Instance().mMessageEggs.attrItems[i].attriType;
            attr.attriValue = EggsManagerData.Instance().mMessageEggs.attrItems[i].attriValue;
            attris.Add(attr);
        }
        for (int j = 0; j < EggsManagerData.Instance().mMessageEggs.goodsItems.Count; ++j)
        {
            GoodsItem resultGoods = new GoodsItem();
            resultGoods.goodsId = EggsManagerData.Instance().mMessageEggs.goodsItems[j].goodsId;
            resultGoods.num = EggsManagerData.Instance().mMessageEggs.goodsItems[j].num;
            Goods.Add(resultGoods);
        }
        GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(Goods, attris, RefreshEgg, true);
    }

    void RefreshEgg()
    {
        // A non-empty egg list in the smash response redraws all three eggs. Otherwise only the
        // tapped egg is shown opened with the hit multiplier.
        if (EggsManagerData.Instance().mMessageEggs.eggItems.Count > 0)
        {
            InitEggs(EggsManagerData.Instance().mMessageEggs.eggItems);
        }
        else
        {
            EggsManagerData.Instance().mCurEgg.SetOpen(EggsManagerData.Instance().mMessageEggs.hitTimes);
        }
    }

    void OnZaChuiZi()
    {
        // The hammer is reset and hidden, then the request goes out with the active id and the
        // current egg's position.
        mMove.transform.localEulerAngles = Vector3.zero;
        int activeId = EggsManagerData.Instance().mMessage.showItem.activeItem.activeId;
        mMove.gameObject.SetActive(false);
        MessageSendManager.Instance().Send1347Proto(activeId, EggsManagerData.Instance().mCurEgg.mPos);
    }

    void ClosePanel(GameObject obj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_Egg);
    }

    void OnEnable()
    {
        EggsManagerData.Instance().mRefreshdEgg = false;
        Init();
    }

    void InitEggs(List<GoldEggEggItem> list)
    {
        // For each slot it looks for the item whose pos equals slot index + 1. For example, items
        // with pos 2 and 3 open eggs 2 and 3 and leave egg 1 unopened. The flag is reset per slot
        // so a match on one slot does not carry over to the next.
        bool flag = false;
        for (int i = 0; i < mEggsArr.Length; ++i)
        {
            for (int j = 0; j < list.Count; ++j)
            {
                if (list[j].pos == i + 1)
                {
                    flag = true;
                    mEggsArr[i].InitOpen(list[j]);
                    break;
                }
            }

            if (!flag)
            {
                mEggsArr[i].InitNotOpen();
            }
            flag = false;
        }
    }

    void Init()
    {
        // Every label comes from the open-panel response, so mMessage must be set before the panel
        // is enabled or flag 16 is raised.
        var msg = EggsManagerData.Instance().mMessage;

        InitEggs(msg.eggItems);

        mEndTime = GetLocalTime(msg.showItem.endDate);

        mTitle.text = msg.showItem.title;
        mTime.text = ServerTargetDatasManager.Instance().TimeCountdown(mEndTime).ToString();
        mInfo.text = msg.desc;
        // Both money icons use "money_" plus the cost attribute type, and type 4 also shows the
        // extra type icon.
        string sprite_name = "money_" + msg.costAttrItem.attriType;
        if (msg.costAttrItem.attriType == 4)
        {
            mTypeIcon.gameObject.SetActive(true);
        }
        else
        {
            mTypeIcon.gameObject.SetActive(false);
        }
        mConsumeMoneyIcon.spriteName = sprite_name;
        mGetMoneyIcon.spriteName = sprite_name;

        // The daily gained amount comes from the first daily attribute item, or 0 when there is
        // none.
        if (msg.dayAttrItems.Count == 0)
        {
            mGetMoneyCount.text = "0";
        }
        else
        {
            mGetMoneyCount.text = msg.dayAttrItems[0].attriValue + "";
        }
        mConsumeMoneyCount.text = msg.costAttrItem.attriValue + "";
        mCanGetCount.text = msg.surplusHammerNum + "";
        // The hammer count comes from local goods data for hammerId. It shows 0 when the goods
        // entry is missing or its count is not positive.
        goods_base goodInfo = DataManager.Instance().GetGoodsFromID(msg.hammerId);
        if (goodInfo != null && goodInfo.countNumber > 0)
        {
            mSurplusCount.text = goodInfo.countNumber + "";
        }
        else
        {
            mSurplusCount.text = "0";
        }
    }
    /// <summary>
    /// //服务器的时间
    /// </summary>
    /// <param name="_ServerTime"></param>
    /// <returns></returns>
    public DateTime GetLocalTime(long _ServerTime)
    {
        // Server time is milliseconds from the Unix epoch; for example, 86400000 is one day after
        // it. The DateTime has unspecified kind, so ToLocalTime treats it as UTC.
        DateTime DateStart = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        DateStart = DateStart.AddMilliseconds((double)_ServerTime);
        return DateStart.ToLocalTime();
    }

    void UpdateMove()
    {
        if (Input.touchCount > 0)
        {
            var v = Input.GetTouch(0);
            Vector3 pos = mMove.gameObject.transform.localPosition;
            pos.x = v.position.x - Screen.width * m_Height_s / 2 + 60;
            pos.y = v.position.y - Screen.height * m_Height_s / 2;
            mMove.gameObject.transform.localPosition = pos;
            if (!mMove.activeSelf)
            {
                mMove.gameObject.SetActive(true);
            }
        }
        else
        {
            if (mMove.activeSelf)
            {
                mMove.gameObject.SetActive(false);
            }
        }
        if (mMove.gameObject.transform.localPosition.y > 126 ||
            mMove.gameObject.transform.localPosition.y < -132 ||
            mMove.gameObject.transform.localPosition.x < -333 ||
            mMove.gameObject.transform.localPosition.x > 395)
        {
            mMove.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // The countdown text is rebuilt every frame from the stored end time.
        mTime.text = ServerTargetDatasManager.Instance().TimeCountdown(mEndTime).ToString();
        // Smash result: refreshes the hammer count, then adds the first reward attribute to the
        // daily total kept in mMessage. For example, a daily 100 plus a reward of 50 shows and
        // stores 150. This branch reads attrItems[0], so the response needs at least one attribute
        // item.
        if (EggsManagerData.Instance().CheckFlag(1, 0))
        {
            goods_base goodInfo = DataManager.Instance().GetGoodsFromID(EggsManagerData.Instance().mMessage.hammerId);
            if (goodInfo != null && goodInfo.countNumber > 0)
            {
                mSurplusCount.text = goodInfo.countNumber + "";
            }
            else
            {
                mSurplusCount.text = "0";
            }
            if (EggsManagerData.Instance().mMessage.dayAttrItems.Count == 0)
            {
                mGetMoneyCount.text = EggsManagerData.Instance().mMessageEggs.attrItems[0].attriValue + "";
                EggsManagerData.Instance().mMessage.dayAttrItems.Add(EggsManagerData.Instance().mMessageEggs.attrItems[0]);
            }
            else
            {
                mGetMoneyCount.text = (EggsManagerData.Instance().mMessage.dayAttrItems[0].attriValue + EggsManagerData.Instance().mMessageEggs.attrItems[0].attriValue) + "";
                EggsManagerData.Instance().mMessage.dayAttrItems[0].attriValue += EggsManagerData.Instance().mMessageEggs.attrItems[0].attriValue;
            }
            // The multiplier sprite name is built the same way as the egg sprites, so hitTimes 6
            // gives ICON_6B.
            mEffectTimes.spriteName = "ICON_" + EggsManagerData.Instance().mMessageEggs.hitTimes + "B";

            // All three effect tweens restart from the beginning so each result plays the full
            // animation.
            mHitTimeRotation.enabled = true;
            mHitTimeRotation.ResetToBeginning();

            mEffectAlpha.enabled = true;
            mEffectAlpha.ResetToBeginning();
            mEffectTws.enabled = true;
            mEffectTws.ResetToBeginning();
            mEffect.gameObject.SetActive(true);
            mEffectBG.gameObject.SetActive(true);
            // Clearing the flag makes the effect play once per result.
            EggsManagerData.Instance().ClearFlag(1, 0);
        }

        if (EggsManagerData.Instance().CheckFlag(4, 0))
        {
            // The hammer is reparented under the tapped egg's Point so it appears at that egg. The
            // swing then restarts from -20 degrees.
            mMove.transform.parent = EggsManagerData.Instance().mCurEgg.mPoint.transform;
            mMove.transform.localPosition = Vector3.zero;
            mMove.transform.localEulerAngles = Vector3.zero;
            mMove.transform.localScale = Vector3.one;
            mMove.gameObject.SetActive(true);

            mChuiZiTwr.enabled = true;
            mChuiZiTwr.ResetToBeginning();

            EggsManagerData.Instance().ClearFlag(4, 0);
        }

        if (EggsManagerData.Instance().CheckFlag(8, 0))
        {
            // Flag 8 sends one request with a fixed argument and then clears itself.
            MessageSendManager.Instance().SendProto1301(130000);
            EggsManagerData.Instance().ClearFlag(8, 0);
        }

        if (EggsManagerData.Instance().CheckFlag(16, 0))
        {
            // Flag 16 re-runs Init from the current mMessage, redrawing eggs, labels and counts.
            Init();
            EggsManagerData.Instance().ClearFlag(16, 0);
        }
    }

    void OnDisable()
    {
        EggsManagerData.Instance().mRefreshdEgg = false;
    }
}

public class EggsManagerData : Flagable
{
    public const int REFRESH = EggsManagerDataFlag.RefreshInit;  //刷新金蛋：重新初始化
    public const int CRUSH = EggsManagerDataFlag.RefreshEggs;    //砸蛋成功

    #region 单一实例
    static EggsManagerData _instance;
    public static EggsManagerData Instance()
    {
        // Created on the first call and shared afterwards. It is not tied to a scene object, so
        // its data outlives panel instances.
        if (_instance == null)
        {
            _instance = new EggsManagerData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(EggsManagerData) + " as singleton!");
            }
        }
        return _instance;
    }
    #endregion

    /// <summary>
    /// 砸金蛋活动 打开界面时候的数据
    /// </summary>
    public C1346_GoldEggRespMessage mMessage;

    /// <summary>
    /// 砸碎金蛋的时候 服务器返回的数据
    /// </summary>
    public C1347_GoldEggSmashRespMessage mMessageEggs;

    public float mStartTime = 0;

    public float EndTime = 0;

    /// <summary>
    /// The egg tapped last. It is read when the swing starts, when it ends, and when a smash
    /// returns no egg list.
    /// </summary>
    public EggsInfo mCurEgg;

    /// <summary>
    /// 是否刷新过
    /// </summary>
    public bool mRefreshdEgg = false;
}
