/*
 * Two NGUI panels from the hero screen. HeroExpBarUI animates an experience bar from a current
 * level and experience toward a target: it rolls over levels, plays the level-up sound and
 * effects, and sizes the bar as m_barWidth times experience over the level's maximum from
 * ActorDataManager. HeroExchangeChipUI is a popup that redraws, every frame, the chip progress for
 * the hero in s_ChipHeroID and the count of goods 100. It sends exchange requests for 1 or up to
 * 10 through message 258 and listens for the 258 reply only while enabled.
 */
using UnityEngine;
using hero;

public class HeroExpBarUI : MonoBehaviour
{
    public UISprite m_BarSprite;
    public GameObject m_Effect;
    public UILabel m_Exp;
    public UILabel m_Level;
    /// <summary>
    /// The targets are what the bar animates toward; m_CurLevel and m_CurExp are the values
    /// currently drawn.
    /// </summary>
    public int m_TargetLevel;
    public int m_CurLevel;
    public int m_TargetExp;
    public int m_CurExp;
    public int m_ExpType;
    /// <summary>
    /// Bar width in pixels at full experience; at 50 of 100 experience the bar is 129 wide.
    /// </summary>
    public int m_barWidth = 258;
    /// <summary>
    /// Fraction of a level's maximum added per second, so 2.5 fills a level in about 0.4 s.
    /// </summary>
    public float m_barSpeed = 2.5f;

    void OnEnable()
    {
        // Children are looked up only on the first enable. The level label sits two levels up the
        // hierarchy, under Level/HeroLevel2.
        if (null == m_BarSprite)
        {
            m_BarSprite = this.transform.FindChild("Foreground").gameObject.GetComponent<UISprite>();
            m_Effect = this.transform.FindChild("Effect").gameObject;
            m_Exp = this.transform.FindChild("HeroEXP").gameObject.GetComponent<UILabel>();
            m_Level = this.transform.parent.parent.FindChild("Level/HeroLevel2").gameObject.GetComponent<UILabel>();
        }
        SetLable();
        m_Effect.SetActive(false);
    }

    void OnDisable()
    {
        // Disabling skips the animation and shows the target values directly. A level of 0 or less
        // draws an empty bar, and a non-positive maximum draws width 10 instead of dividing by
        // zero.
        m_CurExp = m_TargetExp;
        m_CurLevel = m_TargetLevel;
        if ( m_CurLevel > 0 )
        {
            int MaxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType);
            m_BarSprite.width = MaxExp <= 0 ? 10 : m_barWidth * m_CurExp / MaxExp;
        }
        else
            m_BarSprite.width = 0;
        SetLable();
    }

    public void Init(int curExp, int curLvl, int targetExp, int targetLvl, int _expType )
    {
        m_ExpType = _expType; 
        // When the previous target equals the new starting point, the bar keeps animating from
        // where it is, unless the new target is that same point, in which case it snaps there. Any
        // other start jumps the drawn values to curExp and curLvl.
        if (m_TargetExp == curExp && m_TargetLevel == curLvl)
        {
            if (targetExp == curExp && targetLvl == curLvl)
            {
                m_CurExp = curExp;
                m_CurLevel = curLvl;
            }
        }
        else
        {
            m_CurExp = curExp;
            m_CurLevel = curLvl;
        }
        
        m_TargetExp = targetExp;
        m_TargetLevel = targetLvl;
        int MaxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType); 
        m_BarSprite.width = MaxExp <= 0 ? 10 : m_barWidth * m_CurExp / MaxExp;
        SetLable();
    }
    private void SetLable()
    {
        int MaxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType);
        // The full-level text replaces the count only at the level in m_RoleLevelUp.heroLevel,
        // with experience exactly at that level's maximum.
        if (m_CurLevel == HeroData.s_heroData.m_RoleLevelUp.heroLevel && 
            m_CurExp == MaxExp)
        {
            m_Exp.text = TextIndex.HEROEQUIPUI_147_0;           //"级满";
        }
        else
        {
            m_Exp.text = m_CurExp.ToString() + "/" + MaxExp.ToString();
        }
        m_Level.text = m_CurLevel.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        if (m_CurExp < m_TargetExp || m_CurLevel < m_TargetLevel)
        {
            int curMaxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType);
            // With a maximum of 1000, a 0.02 s frame and speed 2.5, the step is 50. It is capped
            // at half the maximum, so a long frame cannot skip more than half a level.
            int step = Mathf.RoundToInt(curMaxExp * Time.deltaTime * m_barSpeed);
            if (step > curMaxExp / 2)
            {
                step = curMaxExp / 2;
            }
            if (m_CurLevel != m_TargetLevel)
            {
                m_CurExp += step;
                // Passing the maximum carries the surplus into the next level; on the target
                // level, the carried amount is clamped to the target experience.
                if (m_CurExp > curMaxExp)
                {
                    m_CurLevel++;
                    AudioManager.Instance().PlayNormalAudio("LevelUp");
                    m_CurExp -= curMaxExp;
                    if (m_CurLevel == m_TargetLevel && m_CurExp > m_TargetExp)
                    {
                        m_CurExp = m_TargetExp;
                    }
                    curMaxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType);

                    // Deactivating before activating restarts the effects even if they were
                    // already active.
                    m_Effect.SetActive(false);
                    m_Effect.SetActive(true);


                    HeroUIData.HeroActorEffect.SetActive(false);
                    HeroUIData.HeroActorEffect.SetActive(true);// 升级特效呢
                }
                m_BarSprite.width = m_barWidth * m_CurExp / curMaxExp;
                SetLable();
            }
            else
            {
                m_CurExp += step;
                if (m_CurExp > m_TargetExp)
                {
                    m_CurExp = m_TargetExp;
                }
                m_BarSprite.width = m_barWidth * m_CurExp / curMaxExp;
                SetLable();
            }
         
        }
        else if (m_CurExp != m_TargetExp && m_CurLevel != m_TargetLevel)
        {
            m_CurExp = m_TargetExp;
            m_CurLevel = m_TargetLevel;
            int maxExp = ActorDataManager.Instance().GetMaxExp(m_CurLevel, m_ExpType);
            m_BarSprite.width = m_barWidth * m_CurExp / maxExp;
            SetLable();
        }
        // An empty bar hides the sprite.
        m_BarSprite.enabled = (m_CurExp != 0);
     
    }
}

public class HeroExchangeChipUI : MonoBehaviour
{
    public GameObject m_CloseBtn;
    public GameObject m_Exchange1Btn;
    public GameObject m_Exchange10Btn;
    public UILabel m_ExchangeGoodsCount;
    public UISlider m_ChipSliderBar;
    public UILabel m_ChipSliderTxt;
    public UISprite m_ChipQuality;
    public UISprite m_ChipIcon;
    public UILabel m_ChipCount;
    /// <summary>
    /// The hero whose chips are shown and exchanged. It must be set before the popup is enabled,
    /// since Refresh reads it every frame.
    /// </summary>
    public static int s_ChipHeroID;

    // Use this for initialization
    void Awake()
    {
        m_CloseBtn = this.transform.FindChild("Close").gameObject;
        m_Exchange1Btn = this.transform.FindChild("Exchange1").gameObject;
        m_Exchange10Btn = this.transform.FindChild("Exchange10").gameObject;
        m_ExchangeGoodsCount = this.transform.FindChild("ExchangeGoods/Count").GetComponent<UILabel>();
        m_ChipSliderBar = this.transform.FindChild("ChipBar").GetComponent<UISlider>();
        m_ChipSliderTxt = this.transform.FindChild("ChipNum").GetComponent<UILabel>();
        m_ChipQuality = this.transform.FindChild( "ChipGoods" ).GetComponent<UISprite>();
        m_ChipIcon = m_ChipQuality.transform.FindChild( "Icon" ).GetComponent<UISprite>();
        m_ChipCount = m_ChipQuality.transform.FindChild( "Count" ).GetComponent<UILabel>();

        UIEventListener.Get(m_CloseBtn).onClick = OnClose;
        UIEventListener.Get(m_Exchange1Btn).onClick = OnExchange1;
        UIEventListener.Get(m_Exchange10Btn).onClick = OnExchange10;
    }

    void OnEnable()
    {
        // Restarting the scale and alpha tweens replays the opening animation on each enable; both
        // components must be on this object.
        TweenScale scale = this.transform.GetComponent<TweenScale>();
        scale.ResetToBeginning();
        scale.enabled = true;

        TweenAlpha alpha = this.transform.GetComponent<TweenAlpha>();
        alpha.ResetToBeginning();
        alpha.enabled = true;

        // Registered here and removed in OnDisable, so the 258 reply is handled only while the
        // popup is open.
        MessageHandle.instance().RegisterMessage(258, OnMessage258);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(258, OnMessage258);
    }
    
    // Update is called once per frame
    void Update()
    {
        Refresh();
    }
    
    void OnMessage258( MessageObject Obj )
    {
        var C0258 = (C0258_HeroCommonChipExchangeRespMessage)Obj.Obj;
        // Status 1 counts as success and sets flag 256*4 on HeroUIData; any other status shows the
        // reply's info text as an error.
        if (C0258.status == 1)
        {
            HeroUIData.Instance().SetFlag(256 * 4, 0);
        }
        else
        {
            UIManager.Instance().ShowErrorUI(C0258.info);
        }
    }


    void Refresh()
    {
        ActorData heroData = ActorDataManager.Instance().GetActorData(s_ChipHeroID);
        LevelSelectData levelData = LevelSelectDataManager.Instance().GetLevelSelectDatabyTID(s_ChipHeroID);

        int chipId = heroData.m_PieceID;
        goods_base exchangeGoods = DataManager.Instance().GetGoodsFromID(100);
        goods_base chip = DataManager.Instance().GetGoodsFromID(chipId);


        int curNumber = chip.countNumber;
        // Chips needed for the next star. When this is 0, the bar shows full with the bare count,
        // or with no text when the chip count is 0.
        int needNumber = ActorDataManager.Instance().GetHeroStarUpNeedClips(levelData.GetStar(), heroData.m_StarType);

        if (needNumber != 0)
        {
            m_ChipSliderTxt.text = curNumber + "/" + needNumber;
            m_ChipSliderBar.value = (float)curNumber / needNumber;
        }
        else
        {
            m_ChipSliderTxt.text = curNumber == 0 ? string.Empty : curNumber.ToString();
            m_ChipSliderBar.value = 1.0f;
        }

        m_ChipCount.text = exchangeGoods.countNumber.ToString();

        m_ChipQuality.spriteName = UtilTools.GetItemBGByQulity( chip.qualityType, chip.goodsType );
        m_ChipIcon.spriteName = chip.imageId.ToString();

        m_ExchangeGoodsCount.text = exchangeGoods.countNumber.ToString();                   //兑换物品数量
    }

    void OnClose( GameObject pObj )
    {
        // Hides the parent container as well as the popup.
        this.gameObject.transform.parent.gameObject.SetActive(false);
        this.gameObject.SetActive(false);
    }

    void OnExchange1( GameObject pObj )
    {
        ActorData heroData = ActorDataManager.Instance().GetActorData(s_ChipHeroID);

        int chipId = heroData.m_PieceID;
        MessageSendManager.Instance().Send258Proto(chipId, 1);
    }

    void OnExchange10(GameObject pObj)
    {
        ActorData heroData = ActorDataManager.Instance().GetActorData(s_ChipHeroID);

        int chipId = heroData.m_PieceID;
        goods_base exchangegoods = DataManager.Instance().GetGoodsFromID(100);
        // Requests 10 when at least 10 goods are held, the held count when 1 to 9 are held, and 1
        // when none are held: 7 held asks for 7, and 0 held asks for 1.
        MessageSendManager.Instance().Send258Proto(chipId, exchangegoods.countNumber >= 10 ? 10 : exchangegoods.countNumber <= 0 ? 1 : exchangegoods.countNumber);
    }
}
