/*
 * Switches the coin game panel between its start screen and play mode and drives coin saving
 * through CoinData. Start requests a restore of the saved coins, and Close requests a save only
 * when play mode was active.
 */
using UnityEngine;

public class CoinUI : MonoBehaviour {

    GameObject mCoinUI;
    GameObject mCloseButton;
    GameObject mStartBg;
    GameObject mStart;
    GameObject mGameLeftBg;
    GameObject mEndLeftBg;
    GameObject mRuleButton;
	// Use this for initialization
	void Start () {
        mCoinUI = transform.FindChild("CoinUI").gameObject;
        mCloseButton = mCoinUI.transform.FindChild("CloseButton/CloseButton").gameObject;
        mStartBg = mCoinUI.transform.FindChild("StartBg").gameObject;
        mStart = mStartBg.transform.FindChild("StartButton").gameObject;
        mGameLeftBg = mCoinUI.transform.FindChild("GameLeftTopBg").gameObject;
        mEndLeftBg = mCoinUI.transform.FindChild("EndLeftTopBg").gameObject;
        mRuleButton = mCoinUI.transform.FindChild("RuleButton").gameObject;

        UIEventListener.Get(mCloseButton).onClick += OnClickClose;
        UIEventListener.Get(mStart).onClick += OnClickStart;
        UIEventListener.Get(mRuleButton).onClick += OnClickRule;
        // At start-up the end panel shows and the in-game panel is hidden; StartBg and the rule
        // button keep their scene state.
        mEndLeftBg.SetActive(true);
        mGameLeftBg.SetActive(false);
	}
    void OnClickClose(GameObject button)
    {
        // A hidden StartBg means a game is running. Saving also destroys the coins, so closing
        // from the start screen skips it.
        if (!mStartBg.activeSelf)
            CoinData.Instance().IsSavePos = true;
        mStartBg.SetActive(true);
        mEndLeftBg.SetActive(true);
        mGameLeftBg.SetActive(false);
        mRuleButton.SetActive(true);
    }
    void OnClickStart(GameObject button)
    {
        CoinData.Instance().IsInitPos = true;
        mStartBg.SetActive(false);
        mEndLeftBg.SetActive(false);
        mGameLeftBg.SetActive(true);
        mRuleButton.SetActive(false);

    }
    void OnClickRule(GameObject button)
    {
    }

}
