/*
 * Drives the hero skill-point label and its purchase popup, reading all counts and timers from
 * HeroNewSkillUIData on every frame. Init runs lazily on the first OnEnable and finds the buy
 * panel and the skill button's red dot four parents up, so this object must sit at that depth.
 * Update animates the count, toggles the add button and red dot, and notices hero changes. The add
 * button either offers a stored skill-point item or opens the buy panel, whose content depends on
 * the player's VIP config.
 */
using UnityEngine;

public class HeroSkillLabelUI : MonoBehaviour {

    GameObject m_AddButton;
    UILabel m_Time;
    UILabel m_SkillNum;

	Transform m_SkillBuyUI;
	Transform m_ContentsObj;
	Transform m_Contents_NoVIP;
	Transform m_Contents_Buy;
	GameObject m_BuyVIPButton;
	GameObject m_BuyCancel;
	GameObject m_BuyButton;
	GameObject m_BuyUICancelButton;


	UILabel m_NoVIP_Contents;
	UILabel m_NoVIP_Contents2;
	UILabel m_Buy_Damimos;


    float SkillTime = 0.0f;//进度条格子变化时间
    /// <summary>
    /// Count already shown on the label; Update compares the live count against it to decide
    /// whether to animate.
    /// </summary>
    int m_preSkillNumm = 0;
    GameObject m_SkillRedPoint;//技能按钮红点
    /// <summary>
    /// Starts at 0, so the first Update that sees a real hero treats it as a change.
    /// </summary>
    int m_HeroID = 0;//记录上次显示的英雄ID
    /// <summary>
    /// 初始化
    /// </summary>
    void Init()
    {
        m_AddButton = transform.FindChild("Addbutton").gameObject;
        m_Time = transform.FindChild("Time").GetComponent<UILabel>();
        m_SkillNum = transform.FindChild("Label").GetComponent<UILabel>();

        // The add button is the only entry point into the purchase flow in OnResetSkillPoint.
        UIEventListener.Get(m_AddButton).onClick = OnResetSkillPoint;

		m_SkillBuyUI = transform.parent.parent.parent.parent.FindChild ("SkillBuyUI");

		m_ContentsObj = m_SkillBuyUI.transform.FindChild ("Contents/Content");

		m_Contents_NoVIP = m_ContentsObj.transform.FindChild ("NoVIP");
		m_Contents_Buy = m_ContentsObj.transform.FindChild ("Buy");

		m_BuyVIPButton = m_Contents_NoVIP.transform.FindChild ("VIPButton").gameObject;
		m_BuyCancel = m_Contents_NoVIP.transform.FindChild ("CancelButton").gameObject;


		m_NoVIP_Contents = m_Contents_NoVIP.transform.FindChild("Contents").GetComponent<UILabel>();
		m_NoVIP_Contents2 = m_Contents_NoVIP.transform.FindChild("Content2").GetComponent<UILabel>();
		m_Buy_Damimos = m_Contents_Buy.transform.FindChild("value").GetComponent<UILabel>();

		m_BuyButton = m_Contents_Buy.transform.FindChild ("VIPButton").gameObject;
		m_BuyUICancelButton = m_Contents_Buy.transform.FindChild ("CancelButton").gameObject;

		UIEventListener.Get(m_BuyVIPButton).onClick = OnClickBuyVIPButton;

		UIEventListener.Get(m_BuyCancel).onClick = OnClickBuyCancel;

		UIEventListener.Get(m_BuyButton).onClick = OnClickBuyButton;

		// Both panels' cancel buttons share one handler that just hides the whole buy UI.
		UIEventListener.Get(m_BuyUICancelButton).onClick = OnClickBuyCancel;

		m_SkillRedPoint = transform.parent.parent.parent.parent.FindChild ("SkillButton/Point").gameObject;
    }



    void OnEnable()
    {
        if (m_AddButton == null)
        {
            Init();
        }

        // Snapshot on enable so that points gained while hidden show at once instead of animating.
        m_preSkillNumm = HeroNewSkillUIData.Instance().GetLeftSkillNum();
    }

    void OnDisable()
    {
        HeroNewSkillUIData.Instance().SendSkillAddProto(0);
    }

    void Update()
    {
        // Only a jump of two or more animates; a change of one, or a drop, is shown directly in
        // the else branch.
        if (HeroNewSkillUIData.Instance().GetLeftSkillNum() - m_preSkillNumm > 1)
        {
            SkillTime += Time.deltaTime;
            if ( SkillTime >= 0.8f )
            {
                m_preSkillNumm = HeroNewSkillUIData.Instance().GetLeftSkillNum();
                m_SkillNum.text = TextIndex.HEROSKILLITEMUI_339_0 + m_preSkillNumm;
                SkillTime = 0.0f;
                m_SkillNum.fontSize = 18;
            }
            else
            {
                // Mathf.Lerp clamps the rate to 1, so the count reaches its target after 0.2s and
                // holds until the 0.8s reset; e.g. going from 3 to 10, at 0.1s the rate is 0.5 and
                // the label shows (int)6.5 = 6.
                float rate = SkillTime / 0.2f;
                int Value = (int)Mathf.Lerp(m_preSkillNumm * 1.0f, HeroNewSkillUIData.Instance().GetLeftSkillNum() * 1.0f, rate);
                m_SkillNum.text = TextIndex.HEROSKILLITEMUI_339_0 + Value;
                m_SkillNum.fontSize = 18;
            }

        }
        else
        {
            m_preSkillNumm = HeroNewSkillUIData.Instance().GetLeftSkillNum();
            m_SkillNum.text = TextIndex.HEROSKILLITEMUI_339_0 + m_preSkillNumm.ToString();
        }
        m_Time.text = HeroNewSkillUIData.Instance().GetInCreaseTimeStr();
        // The add button is offered only when no skill points are left.
        m_AddButton.SetActive(HeroNewSkillUIData.Instance().GetLeftSkillNum() == 0);

        //显示红点
        m_SkillRedPoint.SetActive(HeroNewSkillUIData.Instance().GetSkillAdd() && HeroNewSkillUIData.Instance().GetLeftSkillNum() > 0);

        RefreshHeroID();
    }

    /// <summary>
    /// 每当切换不同的英雄时发送技能加成信息并刷新技能列表
    /// </summary>
    void RefreshHeroID()
    {
        // Sends the proto with the previously recorded ID before replacing it, then refreshes the
        // list.
        if(m_HeroID != HeroUIData.s_HeroInfo.m_CaseID)
        {
            HeroNewSkillUIData.Instance().SendSkillAddProto(m_HeroID);
            m_HeroID = HeroUIData.s_HeroInfo.m_CaseID;
            Transform tans = transform.parent.parent.FindChild("Center");
            foreach(Transform tan in tans)
            {
               
                // Turning each child off and on runs its OnDisable and OnEnable again, which
                // rebuilds it for the new hero.
                tan.gameObject.SetActive(false);
               
                tan.gameObject.SetActive(true);
               
            }
            tans.GetComponent<UIScrollView>().ResetPosition();
        }
    }


    public void OnResetSkillPoint(GameObject pObj)
    {
        //有技能点直接使用，无即购买并使用
		if(DataManager.Instance().GetGoodsFromID(9002).countNumber > 0)
		{
			//技能点已有
			UIManager.Instance().ShowAddAttr(9002,TextIndex.SKILL_USE_TITTLE,TextIndex.SKILL_USE_1 + " " + 
			                                 ((goods_SkillPoint)DataManager.Instance().GetGoodsFromID(9002)).skillPoint.ToString() + " " + TextIndex.POWER_USE_2);

		}
		else
		{
			//弹出购买
			//需要先判断可购买次数
			vip_config vip_Config = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel] as vip_config;
			if(vip_Config != null)
			{
				m_SkillBuyUI.gameObject.SetActive(true);
				// A daily limit of zero means this VIP level cannot buy points at all, handled in
				// the else branch.
				if(vip_Config.daySkillPoingNum > 0)
				{
					if(HeroUIData.SkillAddCount >= vip_Config.daySkillPoingNum)
					{
						m_NoVIP_Contents.text = TextIndex.HEROSKILLITEMUI_381_0;
						m_NoVIP_Contents2.text = TextIndex.HEROSKILLITEMUI_382_0;
						// At the highest configured VIP level there is no higher tier to suggest,
						// so the upgrade hint is hidden.
						if(vip_Config.vipLevel >= DataManager.s_vip_config[DataManager.s_vip_config.Length - 1].vipLevel)
						{
							m_NoVIP_Contents2.gameObject.SetActive(false);
						}
						else
						{
							m_NoVIP_Contents2.gameObject.SetActive(true);
						}
						m_Contents_NoVIP.gameObject.SetActive(true);
						m_Contents_Buy.gameObject.SetActive(false);

					}
					else
					{
						// Price table is indexed by the number of the next purchase today, one
						// past the count already bought.
						skill_point_diamond diamond = (skill_point_diamond)DataManager.s_skill_point_diamond[HeroUIData.SkillAddCount + 1];
						m_Buy_Damimos.text = diamond.diamond.ToString();
						m_Contents_NoVIP.gameObject.SetActive(false);
						m_Contents_Buy.gameObject.SetActive(true);
					}
				}
				else
				{
					int needVipLevel = GetSkillBuyVipLevel();
					m_NoVIP_Contents.text = TextIndex.HEROSKILLITEMUI_397_0;
					m_NoVIP_Contents2.text = "VIP"+needVipLevel + TextIndex.HEROSKILLITEMUI_398_0;
					m_NoVIP_Contents2.gameObject.SetActive(true);
					
					m_Contents_NoVIP.gameObject.SetActive(true);
					m_Contents_Buy.gameObject.SetActive(false);
				}
			}	
			else
			{
				Debug.Log(TextIndex.HEROSKILLITEMUI_406_0);
			}

		}
    }

	/// <summary>
	/// Returns the array index of the first config that allows daily purchases, or 0 if none does.
	/// </summary>
	int GetSkillBuyVipLevel ()
    {
        for (int i = 0; i < DataManager.s_vip_config.Length; ++i)
        {
            vip_config vp = DataManager.s_vip_config[i] as vip_config;
            if (vp.daySkillPoingNum > 0)
                return i;
        }
		return 0;
    }
	void OnClickBuyVIPButton (GameObject m_Button)
	{
		MainUIData.Instance().EnterRechargeUI();
		AudioManager.Instance ().PlayUIAudio ("ButtonOK");
	}
	void OnClickBuyCancel (GameObject m_Button)
	{
		m_SkillBuyUI.gameObject.SetActive(false);
		AudioManager.Instance ().PlayUIAudio ("ButtonOK");
	}
	void OnClickBuyButton (GameObject m_Button)
	{
		// Sends the purchase request and closes the panel without waiting for a reply; the label
		// picks up the new count through Update.
		MessageSendManager.Instance().Send119Proto();
		m_SkillBuyUI.gameObject.SetActive(false);
		AudioManager.Instance ().PlayUIAudio ("ButtonOK");
		
	}

}
