/*
 * Shows the remaining build cooldown and the cost to skip it, counting down each frame from
 * GameManager.sCreateBuildCD and closing itself once the cooldown reaches zero. Init runs on each
 * enable: it reads the build base config and the owned count of its goods item, then fills the
 * time, item and cost labels. Update then recomputes the cost every frame. The button sends
 * Proto306(2) when mConsume fits the hero's m_Diamond; otherwise it shows a notice.
 */
using UnityEngine;

public class BuildingCreateCDPanel : MonoBehaviour {
    
    UILabel mRmb;
    UILabel mTools;
    UILabel mTime;
    BuildBase mBase;
    int mConsume;
	// Use this for initialization
    goods_base m_AddLevelEquipInfo;
	void Awake () {
        mTime = transform.FindChild("Des").GetComponent<UILabel>();
        mTools = transform.FindChild("Tools/Label").GetComponent<UILabel>();
        mRmb = transform.FindChild("RMB/Label").GetComponent<UILabel>();
        GameObject btn = transform.FindChild("Close").gameObject;
        btn.AddComponent<UIEventListener>().onClick = OnClickClose;
        btn = transform.FindChild("Button").gameObject;
        btn.AddComponent<UIEventListener>().onClick = OnClickTools;
	}
    void OnClickClose(GameObject obj) {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILD_CD_PANEL);
    }
    void OnClickTools(GameObject obj) {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (mConsume <= HeroData.s_heroData.m_Diamond) {
            MessageSendManager.Instance().SendProto306(2);
        }
        else {
            ConfirmationUI.sConfirmationUI.clickEvent += HandleMessage;
            ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK, TextIndex.BUILDINGDATA_375_0, 1);
        }
    }
    /// <summary>
    /// Only unsubscribes, so the notice from OnClickTools calls back once.
    /// </summary>
    void HandleMessage(int id) {
         ConfirmationUI.sConfirmationUI.clickEvent-= HandleMessage;
    }
    /// <summary>
    /// Update reuses the mBase and m_AddLevelEquipInfo set here, so Init has to run first; OnEnable
    /// does that before any Update.
    /// </summary>
    void Init() {
        int allTime = (int)(GameManager.sCreateBuildCD / 60);
        mBase = BuildDataManager.Instance().mBuildBase;
        mTime.text = TimeTools.GetTime((int)GameManager.sCreateBuildCD);
        m_AddLevelEquipInfo = DataManager.Instance().GetGoodsFromID(mBase.mGoodsID);
        if (m_AddLevelEquipInfo != null && m_AddLevelEquipInfo.countNumber > 0) {
            // need is the number of items that covers the whole cooldown, plus one. With
            // sCreateBuildCD 250 and mReduceTime 2, 250/120 truncates to 2, so need is 3.
            int need = (int)(GameManager.sCreateBuildCD / (mBase.mReduceTime * 60)) + 1;
            mTools.text = need + TextIndex.BUILDINGUI_69_0.Replace("x", m_AddLevelEquipInfo.countNumber + string.Empty);
            if (need <= m_AddLevelEquipInfo.countNumber) {
                mRmb.text = "x0";
                mConsume = 0;
            }
            else {
                // With 1 item, mConsume 10 and allTime 4 (250/60 truncated), the cost is
                // (4+1-1*2)*10 = 30, shown as x30. A result at or below 0 shows x0.
                mConsume = (allTime + 1 - m_AddLevelEquipInfo.countNumber * mBase.mReduceTime) * mBase.mConsume;
                if (mConsume <= 0) {
                    mRmb.text = "x0";
                }
                else {
                    mRmb.text = "x" + mConsume;
                }
            }
        }
        else {
            // Without items the cost is (allTime+1)*mConsume, for example (4+1)*10 = 50, and this
            // label has no x prefix.
            mConsume = (allTime + 1) * mBase.mConsume;
            mRmb.text = mConsume + string.Empty;
            int need = (int)(GameManager.sCreateBuildCD / (mBase.mReduceTime * 60)) + 1;
            mTools.text = need + TextIndex.BUILDINGUI_69_0.Replace("x", "0");
        }
    }
    void OnEnable() {
        Init();
    }
	// Update is called once per frame
	void Update () {
        if (GameManager.sCreateBuildCD > 0)
        {
            mTime.text = TimeTools.GetTime((int)GameManager.sCreateBuildCD);
            int count = m_AddLevelEquipInfo != null ? m_AddLevelEquipInfo.countNumber : 0;
            // Same formula as in Init, with the owned count taken as 0 when no goods entry was
            // found.
            mConsume = ((int)(GameManager.sCreateBuildCD / 60) + 1 - count * mBase.mReduceTime) * mBase.mConsume;
            if (mConsume <= 0)
            {
                mRmb.text = "x0";
            }
            else
            {
                mRmb.text = "x" + mConsume;
            }
        }
        else {
            // The panel closes itself once the cooldown is 0 or below.
            UIManager.Instance().CloseUI(GAMEUI.UI_BUILD_CD_PANEL);
        }
	}
}
