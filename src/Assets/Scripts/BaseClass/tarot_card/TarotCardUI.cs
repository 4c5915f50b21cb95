/*
 * Runs the tarot card screen: on enable it requests state with proto 2050 and listens for 2050 and
 * 2054 replies. A 2050 reply with a result shows the cards, rewards and change fee, playing
 * staggered tween chains that slide, fade and flip each card, and each flip's midpoint calls
 * ChangeCard to reveal the next face. The play, done and change buttons send 2051, 2053 and 2052,
 * with change first checking the fee against the player's diamonds. m_ShowAllCards chooses between
 * the full animation and a reflip that skips cards whose previous image was NiuTouId.
 */
using System.Collections.Generic;
using UnityEngine;
using tarot;

public class TarotCardUI : MonoBehaviour
{
    UILabel lb_Reward;
    UILabel lb_Count;
    UILabel lb_Change;

    GameObject go_PlayButton;
    GameObject go_HelpButton;
    GameObject go_Result;
    GameObject go_Cost;
    UILabel lb_DiamondsNum;

    int changeFee;
    /// <summary>
    /// Image id that stays face up during a partial reflip in ShowCards.
    /// </summary>
    int NiuTouId = 1;
    /// <summary>
    /// Next position in m_FlipIndices for ChangeCard; ShowCards resets it to 0.
    /// </summary>
    int showIndex;
    /// <summary>
    /// Card indices in the order their faces are revealed.
    /// </summary>
    List<int> m_FlipIndices = new List<int>();
    TarotCard[] m_Cards;
    Rewards[] m_Rewards;
    /// <summary>
    /// Per-card fade, slide and flip tweens in card order; m_Tween4 holds the result controls'
    /// fades.
    /// </summary>
    List<UITweener> m_Tween1 = new List<UITweener>();
    List<UITweener> m_Tween2 = new List<UITweener>();
    List<UITweener> m_Tween3 = new List<UITweener>();
    List<UITweener> m_Tween4 = new List<UITweener>();

    struct TarotCard
    {
        public int ImageId;
        public UISprite Bg;
        public UISprite Image;
        public TweenAlpha TweenAlp;
        public TweenPosition TweenPos;
        public TweenRotation TweenRot;

        public void SetTweener()
        {
            // Each card slides from (0,-24,0) to its laid-out position and flips half a turn
            // around Y.
            TweenPos.from = new Vector3(0, -24, 0);
            TweenPos.to = Image.transform.localPosition;
            TweenRot.from = new Vector3(0, 0, 0);
            TweenRot.to = new Vector3(0, 180, 0);

            // All three tweens move at 2000 units per second, e.g. a card at (200,-24,0) travels
            // 200 units in 0.1 s.
            float duration = Vector3.Distance(TweenPos.from, TweenPos.to) / 2000;
            TweenPos.duration = duration;
            TweenAlp.duration = duration;
            TweenRot.duration = duration;
        }

        /// <summary>
        /// SetImage shows the face sprite "Tarot"+ImageId on the front background; RestImage shows
        /// the back on both sprites.
        /// </summary>
        public void SetImage()
        {
            Bg.spriteName = "zheng";
            Image.spriteName = "Tarot" + ImageId;
            Image.MakePixelPerfect();
        }

        public void RestImage()
        {
            Bg.spriteName = "fan";
            Image.spriteName = "fan";
            Image.MakePixelPerfect();
        }
    }

    struct Rewards
    {
        public GameObject obj;
        public UISprite Icon;
        public UISprite Quality;
        public UILabel Num;
    }

    void Awake()
    {
        Transform Root = this.transform;

        Transform t0 = Root.FindChild("Describe");
        lb_Reward = t0.FindChild("Reward").GetComponent<UILabel>();
        lb_Count = t0.FindChild("Count").GetComponent<UILabel>();
        lb_Change = t0.FindChild("Change").GetComponent<UILabel>();

        Transform t1 = Root.FindChild("Result");
        go_Result = t1.gameObject;
        Transform t2 = t1.FindChild("Cost");
        go_Cost = t2.gameObject;
        lb_DiamondsNum = t2.FindChild("DiamondsNum").GetComponent<UILabel>();

        Transform t3 = t1.FindChild("Cards");
        // One TarotCard per child of Cards, and the tween lists keep the children's order.
        m_Cards = new TarotCard[t3.childCount];
        for (int i = 0; i < m_Cards.Length; i++)
        {
            Transform trans = t3.GetChild(i);
            m_Cards[i].Bg = trans.FindChild("Bg").GetComponent<UISprite>();
            m_Cards[i].Image = trans.GetComponent<UISprite>();
            m_Cards[i].TweenAlp = trans.GetComponent<TweenAlpha>();
            m_Cards[i].TweenPos = trans.GetComponent<TweenPosition>();
            m_Cards[i].TweenRot = trans.GetComponent<TweenRotation>();
            m_Cards[i].SetTweener();

            m_Tween1.Add(m_Cards[i].TweenAlp);
            m_Tween2.Add(m_Cards[i].TweenPos);
            m_Tween3.Add(m_Cards[i].TweenRot);
        }

        Transform t4 = t1.FindChild("Rewards");
        // Always three reward slots, found by the child names "0" to "2".
        m_Rewards = new Rewards[3];
        for (int i = 0; i < m_Rewards.Length; i++)
        {
            Transform trans = t4.FindChild(i.ToString());
            m_Rewards[i].obj = trans.gameObject;
            m_Rewards[i].Icon = trans.GetComponent<UISprite>();
            m_Rewards[i].Quality = trans.FindChild("Quality").GetComponent<UISprite>();
            m_Rewards[i].Num = trans.FindChild("Num").GetComponent<UILabel>();
        }

        go_PlayButton = Root.FindChild("PlayButton").gameObject;
        go_HelpButton = Root.FindChild("HelpButton").gameObject;
        Transform closeTrans = Root.FindChild("CloseButton");
        Transform doneTrans = t1.FindChild("DoneButton");
        Transform changeTrans = t1.FindChild("ChangeButton");

        // This order sets the fade-in stagger of m_Tween4: reward children, then done, change and
        // cost.
        m_Tween4.AddRange(t4.GetComponentsInChildren<TweenAlpha>(true));
        m_Tween4.Add(doneTrans.GetComponent<TweenAlpha>());
        m_Tween4.Add(changeTrans.GetComponent<TweenAlpha>());
        m_Tween4.Add(t2.GetComponent<TweenAlpha>());

        UIEventListener.Get(go_PlayButton).onClick = OnClickPlayButton;
        UIEventListener.Get(go_HelpButton).onClick = OnClickHelpButton;
        UIEventListener.Get(doneTrans.gameObject).onClick = OnClickDoneButton;
        UIEventListener.Get(changeTrans.gameObject).onClick = OnClickChangeButton;
        UIEventListener.Get(closeTrans.gameObject).onClick = OnClickCloseButton;

        ResetTweener();
    }

    void OnEnable()
    {
        MessageSendManager.Instance().Send2050Proto();
        MessageHandle.instance().RegisterMessage(2050, OnMessage2050);
        MessageHandle.instance().RegisterMessage(2054, OnMessage2054);
    }

    void OnDisable()
    {
        // The next enable starts with the full animation again.
        m_ShowAllCards = true;
        MessageHandle.instance().UnRegisterMessage(2050, OnMessage2050);
        MessageHandle.instance().UnRegisterMessage(2054, OnMessage2054);
    }

    void ResetTweener()
    {
        // Slides and fades start at 0.2 s and each waits for the previous card's duration; flips
        // start 0.5 s after the last slide's start, 0.2 s apart; controls fade 1.5 s later, 0.05 s
        // apart. E.g. three 0.1 s cards: slides 0.2, 0.3, 0.4, flips 0.9, 1.1, 1.3, controls from
        // 2.4.
        float delay = 0.2f;
        for (int i = 0; i < m_Tween1.Count; i++)
        {
            if (i > 0)
                delay += m_Tween1[i - 1].duration;
            m_Tween1[i].delay = delay;
        }
        delay = 0.2f;
        for (int i = 0; i < m_Tween2.Count; i++)
        {
            if (i > 0)
                delay += m_Tween2[i - 1].duration;
            m_Tween2[i].delay = delay;
        }
        delay += 0.5f;
        for (int i = 0; i < m_Tween3.Count; i++)
        {
            EventDelegate _event = new EventDelegate(this, "ChangeCard");
            // Clearing first keeps repeated resets from stacking ChangeCard handlers.
            m_Tween3[i].onMid.Clear();
            m_Tween3[i].onMid.Add(_event);
            m_Tween3[i].delay = i * 0.2f + delay;
        }
        delay += 1.5f;
        for (int i = 0; i < m_Tween4.Count; i++)
        {
            m_Tween4[i].delay = i * 0.05f + delay;
        }
    }

    #region Message listeners

    void OnMessage2050(MessageObject Obj)
    {
        C2050_TarotInfoRespMessage respMessage = (C2050_TarotInfoRespMessage)Obj.Obj;
        if (respMessage.status == 1)
        {
            TarotInfoItem info = respMessage.tarotInfo;
            lb_Reward.text = info.rewardDesc;
            lb_Count.text = info.doneNum + " / " + info.totalDoneNum;
            lb_Change.text = info.changeNum + " / " + info.totalChangeNum;

            // Status 1 means a result exists: it is shown and later replies take the partial path;
            // otherwise delays are reset, the full animation is restored and the play view
            // returns.
            if (info.status == 1)
            {
                SetResultViewActive(true);
                ShowCards(info.card);
                ShowRewards(info.reward);
                lb_DiamondsNum.text = info.changeFee.ToString();
                go_Cost.SetActive(info.changeFee > 0);
                changeFee = info.changeFee;
                m_ShowAllCards = false;
            }
            else
            {
                // Needed because the partial path overwrites m_Tween3 delays.
                ResetTweener();
                m_ShowAllCards = true;
                SetResultViewActive(false);
            }
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(respMessage.info, null, 1.0f);
        }
    }

    void OnMessage2054(MessageObject Obj)
    {
        C2054_TarotIntroductionRespMessage respMessage = (C2054_TarotIntroductionRespMessage)Obj.Obj;
        UIManager.Instance().ShowHelpUI(string.Empty, respMessage.content);
    }

    #endregion

    #region Cards

    bool m_ShowAllCards = true;

    void ShowCards(List<int> cards)
    {
        if (cards == null)
            return;

        List<UITweener> list = new List<UITweener>();
        showIndex = 0;
        m_FlipIndices.Clear();

        // Full path: every card is turned to its back, given its new image and flipped in card
        // order through all four tween chains; cards beyond cards.Count keep their old id but are
        // still flipped.
        if (m_ShowAllCards)
        {
            for (int i = 0; i < m_Cards.Length; i++)
                m_FlipIndices.Add(i);
            for (int i = 0; i < m_Cards.Length && i < cards.Count; i++)
            {
                m_Cards[i].ImageId = cards[i];
                m_Cards[i].RestImage();
            }

            PlayTweener(m_Tween1);
            PlayTweener(m_Tween2);
            PlayTweener(m_Tween3);
            PlayTweener(m_Tween4);
        }
        else
        {
            // Partial path: a card is reset and reflipped only if its previous image was not
            // NiuTouId, then takes its new id; other cards keep their current face.
            int i = 0;
            for (; i < m_Cards.Length && i < cards.Count; i++)
            {
                if (m_Cards[i].ImageId != NiuTouId)
                {
                    m_Cards[i].RestImage();
                    list.Add(m_Cards[i].TweenRot);
                    m_FlipIndices.Add(i);
                }
                m_Cards[i].ImageId = cards[i];
            }
            float delay = 0.2f;
            // The first list.Count flip tweens are restaggered 0.2 s apart from 0.2 s.
            for (i = 0; i < list.Count; i++)
            {
                m_Tween3[i].delay = i * 0.2f + delay;
            }

            PlayTweener(list);
        }
    }

    void ChangeCard()
    {
        // Midpoint calls beyond the recorded flips do nothing.
        if (showIndex < m_FlipIndices.Count)
        {
            m_Cards[m_FlipIndices[showIndex]].SetImage();
            showIndex++;
        }
    }

    void ShowRewards(common.RewardItem rewards)
    {
        if (rewards == null)
            return;

        goods_base gb;
        for (int i = 0; i < m_Rewards.Length; i++)
        {
            // j indexes attributes once goods run out: one goods and one attribute give slot 0 the
            // goods, slot 1 attributes[0], and slot 2 hidden.
            int j = i - rewards.goods.Count;
            if (i < rewards.goods.Count)
            {
                gb = DataManager.Instance().GetGoodsFromID(rewards.goods[i].goodsId);
                // Goods missing from the table hide their slot but still use it, so attributes do
                // not move up.
                if (gb == null)
                {
                    m_Rewards[i].obj.SetActive(false);
                    continue;
                }
                m_Rewards[i].obj.SetActive(true);
                m_Rewards[i].Icon.spriteName = gb.imageId.ToString();
                m_Rewards[i].Quality.spriteName = UtilTools.GetItemBGByQulity(gb.qualityType, gb.goodsType);
                m_Rewards[i].Num.text = "*" + rewards.goods[i].num;
            }
            else if (j < rewards.attributes.Count)
            {
                m_Rewards[i].obj.SetActive(true);
                m_Rewards[i].Icon.spriteName = UtilTools.GetPriceIcon1ByType(rewards.attributes[j].attriType);
                m_Rewards[i].Quality.spriteName = string.Empty;
                m_Rewards[i].Num.text = "*" + rewards.attributes[j].attriValue;
            }
            else
            {
                m_Rewards[i].obj.SetActive(false);
                continue;
            }
        }
    }

    #endregion

    /// <summary>
    /// The result view and the play/help buttons are never shown together.
    /// </summary>
    void SetResultViewActive(bool active)
    {
        go_Result.SetActive(active);
        go_PlayButton.SetActive(!active);
        go_HelpButton.SetActive(!active);
    }

    #region Event Handlers

    void OnClickPlayButton(GameObject gobj)
    {
        MessageSendManager.Instance().Send2051Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickHelpButton(GameObject gobj)
    {
        UIManager.Instance().ShowTarotHelpUI();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickDoneButton(GameObject gobj)
    {
        MessageSendManager.Instance().Send2053Proto();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickChangeButton(GameObject gobj)
    {
        // All faces are shown before the fee check, whichever branch follows.
        for (int i = 0; i < m_Cards.Length; i++)
        {
            m_Cards[i].SetImage();
        }
        // Too few diamonds opens the diamond prompt instead of sending 2052.
        if (changeFee > UtilTools.GetPriceValue(PriceType.PriceType_Diamond))
        {
            MainUIData.Instance().EnterDiamondPromptUI();
        }
        else
        {
            MessageSendManager.Instance().Send2052Proto();
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickCloseButton(GameObject gobj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_TarotGame, true, false);
        SociatyUIData.Instance().SetFlag(BitMapFlag.Tarot, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    #endregion

    void PlayTweener(List<UITweener> tweens)
    {
        for (int i = 0; i < tweens.Count; i++)
        {
            // Reset before Play so each tween restarts from its from value and waits out its delay
            // again.
            tweens[i].ResetToBeginning();
            tweens[i].Play();
        }
    }
}
