/*
 * Shows one guild member row with name, duty, level, last login, DKP and icon, and keeps the
 * GuildMemberItem behind it. A click on the row stores this row as the selection in
 * HaveSociatyUIData and sets a flag there. SetMoBaiCount updates the shared worship counters after
 * a worship and turns off canWorship when a limit is hit.
 */
using UnityEngine;
using guild;

public class SociatyMemberItem : MonoBehaviour
{
    private UILabel mName;
    private UILabel mLevel;
    private UISprite mHeadIcon;
    private UILabel mDKP;
    private UILabel mLastTime;
    private UILabel mPlace;

    private GuildMemberItem mInfo;

    private BoxCollider2D mBox;
    public static Color YellowName = new Color(1f,1f, 0.31f,1);


    /// <summary>
    /// GetName, GetID and GetData read mInfo, so Init must have run first.
    /// </summary>
    public string GetName()
    {
        return mInfo.name;
    }
    public int GetID()
    {
        return mInfo.roleId;
    }
    public GuildMemberItem GetData()
    {
        return mInfo;                 
    }

    void Awake()
    {
        mName = gameObject.transform.FindChild("MemberName").GetComponent<UILabel>();
        mPlace = gameObject.transform.FindChild("Step").GetComponent<UILabel>();
        mLevel = gameObject.transform.FindChild("Level").GetComponent<UILabel>();
        mLastTime = gameObject.transform.FindChild("LastTime").GetComponent<UILabel>();
        mDKP = gameObject.transform.FindChild("DKP").GetComponent<UILabel>();
        mHeadIcon = gameObject.transform.FindChild("Icon").GetComponent<UISprite>();

        GameObject board = gameObject.transform.FindChild("ButtonMember").FindChild("ButtonBG").gameObject;
        board.AddComponent<UIEventListener>().onClick = OnClickIcon;
    }
    /// <summary>
    /// 膜拜之后做的一些事情
    /// </summary>
    public void SetMoBaiCount()
    {
        // Walks the shared member list. The entry matching this row gets one more received
        // worship, and the player's count rises by one per match; the player's own entry gets one
        // more given worship. canWorship is cleared once this member reaches beWosrshipMax or the
        // player reaches m_MoBaiMaxCount. The member check reads mInfo, so it sees the increment
        // only when mInfo is the same object as the list entry.
        GuildMemberItem temp = null;

        for (int i = 0; i < HaveSociatyUIData.Instance().mServerMembersList.Count; i++)
        {
            temp = HaveSociatyUIData.Instance().mServerMembersList[i];
            if (temp.roleId == mInfo.roleId)
            {
                HaveSociatyUIData.Instance().mServerMembersList[i].curBeWorshipNum += 1;
                HeroData.s_heroData.m_MoBaiCurCount++;
            }
            if (temp.roleId == HeroData.s_heroData.m_RoleID)
            {
                HaveSociatyUIData.Instance().mServerMembersList[i].curWorshipNum += 1;
            }
        }
        if (mInfo.curBeWorshipNum >= mInfo.beWosrshipMax || HeroData.s_heroData.m_MoBaiCurCount >= HeroData.s_heroData.m_MoBaiMaxCount)
        {
            mInfo.canWorship = false;
        }

    }
    public void Init(GuildMemberItem item)
    {
        mInfo = item;
        // The player's own row uses a different name color tag from other members.
        if (item.roleId == HeroData.s_heroData.m_RoleID)
        {
            mName.text = "[" + "00DC2F" + "]" + item.name + (item.vipLevel != 0 ? " [EAA217]V" + item.vipLevel : "[-]");
        }
        else
        {
            mName.text = "[" + "A7C2C2" + "]" + item.name + (item.vipLevel != 0 ? " [EAA217]V" + item.vipLevel : "[-]");
        }
        
        mLevel.text = TextIndex.SOCIATYINFOPANEL_66_0 + item.level;
        mHeadIcon.spriteName = item.icon + string.Empty;
        // Duties 0, 1 and 2 each set a localized title; any other duty leaves the previous text,
        // which a reused row may still show.
        switch (item.duty)
        {
            case 0:
                mPlace.text = TextIndex.SOCIATYDETAILINFOPANEL_65_0;
                break;
            case 1:
                mPlace.text = TextIndex.SOCIATYDETAILINFOPANEL_70_0;
                break;
            case 2:
                mPlace.text = TextIndex.SOCIATYDETAILINFOPANEL_75_0;
                break;
        }
        mLastTime.text = item.lastLoginTime;
        mDKP.text = item.dkp + string.Empty;
    }
    public Vector3 GetIconPos()
    {
        return mHeadIcon.gameObject.transform.position;
    }
    private void OnClickIcon(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The selection is stored before the flag is set, so whatever responds to the flag can
        // already read it.
        HaveSociatyUIData.Instance().mMemberPanelSelect = this;
        HaveSociatyUIData.Instance().SetFlag(128, 0);
    }
    private void HandleMessage(int id)
    {
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleMessage;
    }
}
