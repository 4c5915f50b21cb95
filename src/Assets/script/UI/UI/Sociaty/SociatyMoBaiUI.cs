/*
 * Shows the guild member selected in the hall (HaveSociatyUIData.mMemberPanelSelect) with icon,
 * name, level, last login and worship count, and can send a worship request for that member. Awake
 * finds the child widgets and hooks the worship and close buttons. Init runs Awake itself when the
 * widgets are not yet found, then fills the labels from the member's GetData. The worship click
 * checks the hero's worship count against its maximum and then the member's canWorship flag. Only
 * when both pass does it send SendProto918 with the member's role id.
 */
using UnityEngine;

//膜拜面板: 显示公会大厅里点中的成员(HaveSociatyUIData.mMemberPanelSelect), 可以膜拜他
public class SociatyMoBaiUI : MonoBehaviour
{
    private UISprite mIcon;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mLastTime;
    private UILabel mCount;
    private GameObject mButtonMoBai;

    void Awake()
    {
        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mName = transform.FindChild("Name").GetComponent<UILabel>();
        mLevel = transform.FindChild("Level").GetComponent<UILabel>();
        mLastTime = transform.FindChild("LastTime").GetComponent<UILabel>();
        mCount = transform.FindChild("Count").GetComponent<UILabel>();
        mButtonMoBai = transform.FindChild("ButtonMoBai/ButtonBG").gameObject;
        mButtonMoBai.AddComponent<UIEventListener>().onClick = OnClickMoBai;
        transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = OnClickClose;
    }

    public void Init()
    {
        // mIcon is still null when Init runs before the object's own Awake, so the widgets are
        // looked up here first.
        if (mIcon == null)
        {
            Awake();
        }
        SociatyMemberItem item = HaveSociatyUIData.Instance().mMemberPanelSelect;
        if (item == null)
        {
            return;
        }
        guild.GuildMemberItem data = item.GetData();
        mIcon.spriteName = data.icon + string.Empty;
        mName.text = data.name;
        mLevel.text = TextIndex.SOCIATYINFOPANEL_66_0 + data.level;
        mLastTime.text = TextIndex.SOCIATYDETAILINFOPANEL_61_0 + data.lastLoginTime;
        mCount.text = data.curBeWorshipNum + "/" + data.beWosrshipMax;
        // The worship button's parent is hidden when the selected member is the player's own role.
        mButtonMoBai.transform.parent.gameObject.SetActive(data.roleId != HeroData.s_heroData.m_RoleID);
    }

    void OnClickMoBai(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        guild.GuildMemberItem data = HaveSociatyUIData.Instance().mMemberPanelSelect.GetData();
        if (HeroData.s_heroData.m_MoBaiCurCount >= HeroData.s_heroData.m_MoBaiMaxCount)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYDETAILINFOPANEL_40_0, Color.red, 2.0f);
            return;
        }
        if (!data.canWorship)
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYDETAILINFOPANEL_41_0, Color.red, 2.0f);
            return;
        }
        MessageSendManager.Instance().SendProto918(data.roleId);
    }

    void OnClickClose(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        gameObject.SetActive(false);
    }
}
