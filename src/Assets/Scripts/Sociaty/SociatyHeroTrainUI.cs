/*
 * Root of the hero-training window, holding four sub-panels: the main altar panel, the hero
 * picker, the speed panel and the other-player popup. Awake attaches each panel script to its
 * child and wires the close buttons. Closing the picker or speed panel returns to the main panel,
 * closing the popup returns to the speed panel, and closing the main panel raises a flag on
 * SociatyUIData. OnEnable resets the window to the main panel alone. Update polls flags on
 * SociatyHeroTrainUIData every frame, acting on each raised flag and then clearing it.
 */
using UnityEngine;
using herotrain;
using System.Collections.Generic;

public class SociatyHeroTrainUI : MonoBehaviour
{

    HeroSelectPanel mHeroSelectPanel;
    HeroSpeedPanel mHeroSpeedPanel;
    OtherHeroSelectPanel mOtherSpeedPanel;
    SelfHeroPanel mHeroSelfPanel;
    TweenScale m_TweenScale;

    void Awake()
    {
        // Panel scripts are added here at runtime, so each child must exist under these names.
        mHeroSelectPanel = transform.FindChild("HeroSelect").gameObject.AddComponent<HeroSelectPanel>();
        mHeroSpeedPanel = transform.FindChild("Speed").gameObject.AddComponent<HeroSpeedPanel>();
        mOtherSpeedPanel = transform.FindChild("OtherSelect").gameObject.AddComponent<OtherHeroSelectPanel>();
        mHeroSelfPanel = transform.FindChild("Main").gameObject.AddComponent<SelfHeroPanel>();
        mHeroSelectPanel.gameObject.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseHeroSpeed;
        mHeroSpeedPanel.gameObject.transform.FindChild("UnChanged/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseSpeed;
        mOtherSpeedPanel.gameObject.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseOtherHeroSpeed;
        // Each close button gets a handler that decides which panel comes next.
        mHeroSelfPanel.gameObject.transform.FindChild("UnChanged/Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickCloseAll;

        m_TweenScale = transform.GetComponent<TweenScale>();

    }
    /// <summary>
    /// The popup sits over the speed panel, so closing it returns there.
    /// </summary>
    void OnClickCloseOtherHeroSpeed(GameObject obj)
    {
        mOtherSpeedPanel.gameObject.SetActive(false);
        mHeroSpeedPanel.gameObject.SetActive(true);
    }
    void OnClickCloseHeroSpeed(GameObject obj)
    {
        mHeroSelectPanel.gameObject.SetActive(false);
        mHeroSelfPanel.gameObject.SetActive(true);
    }
    void OnClickCloseSpeed(GameObject obj)
    {
        mHeroSpeedPanel.gameObject.SetActive(false);
        mHeroSelfPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// Raises UI_HEROTRAIN_POP_CLOSE on SociatyUIData instead of hiding anything here.
    /// </summary>
    void OnClickCloseAll(GameObject obj)
    {
        SociatyUIData.Instance().SetFlag((int)ESociatyFlag.UI_HEROTRAIN_POP_CLOSE, (int)ESociatyFlag.HAS_MANAGER);
    }

    void OnEnable()
    {
        // Every opening starts from the main panel, with the other three panels hidden.
        mHeroSelfPanel.gameObject.SetActive(true);
        mHeroSelectPanel.gameObject.SetActive(false);
        mHeroSpeedPanel.gameObject.SetActive(false);
        mOtherSpeedPanel.gameObject.SetActive(false);

        SociatyUIData.Instance().mCloseType = SociatyClosePanelType.CloseHeroSpeedPanel;

        if (m_TweenScale != null)
        {
            m_TweenScale.enabled = true;
            m_TweenScale.ResetToBeginning();
        }
    }
    /// <summary>
    /// Flags are checked in a fixed order, and several can be handled in the same frame. Each
    /// handled flag is cleared at the end of its block, so a flag raised once causes one action.
    /// </summary>
    void Update()
    {
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.BL_SELECT_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER))
        {
            mHeroSelectPanel.gameObject.SetActive(true);
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.BL_SELECT_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER);
        }
        // On a successful selection the selected altar item changes hero and the picker closes.
        // With no altar item selected, only the flag is cleared.
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.R_SELECT_HERO_SUCCUSS, (int)ESociatyFlag.HAS_MANAGER))
        {
            if (SociatyHeroTrainUIData.Instance().mSelctSelfItem != null)
            {
                SociatyHeroTrainUIData.Instance().mSelctSelfItem.ChangeHero();

                List<HeroTrainAltarItem> altarItems = SociatyHeroTrainUIData.Instance().mData.altarItems;
                for (int i = 0; i < altarItems.Count; i++)
                {
                    if (altarItems[i].altarId == SociatyHeroTrainUIData.Instance().mSelctSelfItem.mData.altarId)
                    {
                        SociatyHeroTrainUIData.Instance().mSelctSelfItem.ChangeHero();
                        break;
                    }
                }
                mHeroSelectPanel.gameObject.SetActive(false);
            }
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.R_SELECT_HERO_SUCCUSS, (int)ESociatyFlag.HAS_MANAGER);
        }
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER))
        {
            mHeroSelfPanel.gameObject.SetActive(false);
            mHeroSpeedPanel.gameObject.SetActive(true);
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER);
        }
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_CLOSE, (int)ESociatyFlag.HAS_MANAGER))
        {
            mHeroSelfPanel.gameObject.SetActive(true);
            mHeroSpeedPanel.gameObject.SetActive(false);
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.BL_SPEED_PANEL_CLOSE, (int)ESociatyFlag.HAS_MANAGER);
        }
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.BL_OTHER_SPEED_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER))
        {
            mOtherSpeedPanel.gameObject.SetActive(true);
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.BL_OTHER_SPEED_PANEL_SHOW, (int)ESociatyFlag.HAS_MANAGER);
        }
        // Copies level, exp and help state from the proto 1904 response into the hero that matches
        // by heroTid, so the stored list matches the refreshed item. Nothing changes if no hero
        // matches.
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.R_HERO_TRAIN_HELP_SUCCUSS, (int)ESociatyFlag.HAS_MANAGER))
        {
            if (SociatyHeroTrainUIData.Instance().mSelectOtherHeroItem != null)
            {
                List<HeroTrainHeroItem> heroItems = SociatyHeroTrainUIData.Instance().mOtherData.heroItems;
                for (int i = 0; i < heroItems.Count;i++ )
                {
                    if (SociatyHeroTrainUIData.Instance().mSelectOtherHeroItem.mData.heroTid == heroItems[i].heroTid)
                    {
                        heroItems[i].heroLevel = SociatyHeroTrainUIData.Instance().mHelpData.heroLevel;
                        heroItems[i].curExp = SociatyHeroTrainUIData.Instance().mHelpData.heroCurExp;
                        heroItems[i].helpState = SociatyHeroTrainUIData.Instance().mHelpData.heroHelpState;
                        SociatyHeroTrainUIData.Instance().mSelectOtherHeroItem.Refresh(SociatyHeroTrainUIData.Instance().mHelpData);
                        break;
                    }
                }
            }
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.R_HERO_TRAIN_HELP_SUCCUSS, (int)ESociatyFlag.HAS_MANAGER);
        }
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.R_UPDATE_COUNT, (int)ESociatyFlag.HAS_MANAGER))
        {
            // The popup's label is rewritten only while the popup is shown, but the speed panel's
            // label is always updated.
            if (mOtherSpeedPanel.gameObject.activeSelf)
            {
                mOtherSpeedPanel.UpdateCount();
            }
            mHeroSpeedPanel.UpdateCount();
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.R_UPDATE_COUNT, (int)ESociatyFlag.HAS_MANAGER);
        }
        // Sets state to 1 on the altar entry matching the selected item's altarId, then re-inits
        // that item from the entry.
        if (SociatyHeroTrainUIData.Instance().CheckFlag((int)ESociatyFlagHeroTrain.L_UNLOCK_ALTAR, (int)ESociatyFlag.HAS_MANAGER))
        {
            if (SociatyHeroTrainUIData.Instance().mSelctSelfItem != null)
            {
                List<HeroTrainAltarItem> list = SociatyHeroTrainUIData.Instance().mData.altarItems;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].altarId == SociatyHeroTrainUIData.Instance().mSelctSelfItem.mData.altarId)
                    {
                        list[i].state = 1;
                        SociatyHeroTrainUIData.Instance().mSelctSelfItem.Init(list[i]);
                        break;
                    }
                }
            }
            SociatyHeroTrainUIData.Instance().ClearFlag((int)ESociatyFlagHeroTrain.L_UNLOCK_ALTAR, (int)ESociatyFlag.HAS_MANAGER);
        }
    }
}
