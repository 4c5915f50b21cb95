/// <summary>
///动态列表Item
/// </summary>
using UnityEngine;
using battle_report;
public class ZhanBaoItem : MonoBehaviour {
	/// <summary>
	/// Set by SetInfo and sent by both the share and watch buttons.
	/// </summary>
	private string videoId;

	private UILabel lb_P1Name;
	private UILabel lb_P2Name;
	private UILabel lb_P1Score;
	private UILabel lb_P2Score;
	private UILabel lb_P1Guild;
	private UILabel lb_P2Guild;
	private UILabel lb_LookTime;

	private GameObject go_P1Win;
	private GameObject go_P2Win;

	/// <summary>
	/// Each side has six hero slots, built in Init from the first six children of Player1 and
	/// Player2.
	/// </summary>
	private HeroHead[] p1Heads;
	private HeroHead[] p2Heads;

    /// <summary>
    /// Lets Init resolve widgets and bind buttons only once per component.
    /// </summary>
    private bool isInit = false;

	/// <summary>
	/// Calls Init first, so a component that ZhanBaoUI has just added can be filled straight away.
	/// </summary>
	public void SetInfo(ReportInfoItem data) {
        Init();
        lb_P1Name.text = data.role1.roleName;
		lb_P2Name.text = data.role2.roleName;
		lb_P1Score.text = data.role1.rank.ToString();
		lb_P2Score.text = data.role2.rank.ToString();
		// A null or empty guild name is replaced by the TextIndex.ZB5 text.
		lb_P1Guild.text = !string.IsNullOrEmpty(data.role1.guildName)?data.role1.guildName:TextIndex.ZB5;
		lb_P2Guild.text = !string.IsNullOrEmpty(data.role2.guildName)?data.role2.guildName:TextIndex.ZB5;
		// The view count is placed between the ZB3 and ZB4 texts.
		lb_LookTime.text = TextIndex.ZB3 + data.viewNum + TextIndex.ZB4;

		// Slots past the hero count get zeros. With four heroes, slots 4 and 5 show no level and
		// no stars.
		for(int i=0;i<p1Heads.Length;i++) {
			if(i < data.role1.heroList.Count) {
				ReportHeroItem info = data.role1.heroList[i];
				p1Heads[i].SetInfo(info.heroTid,info.star,info.quality,info.level);
			} else {
				p1Heads[i].SetInfo(0,0,0,0);
			}
			
		}

		for(int i=0;i<p2Heads.Length;i++){
			if(i < data.role2.heroList.Count) {
				ReportHeroItem info = data.role2.heroList[i];
				p2Heads[i].SetInfo(info.heroTid,info.star,info.quality,info.level);
			} else {
				p2Heads[i].SetInfo(0,0,0,0);
			}
			
		}

		// The win mark goes to whichever role id equals winRoleId; if neither matches, both marks
		// stay hidden.
		go_P1Win.SetActive(data.winRoleId == data.role1.roleId);
		go_P2Win.SetActive(data.winRoleId == data.role2.roleId);

		videoId = data.videoId;

	}

    /// <summary>
    /// Names, scores and win marks sit under the child Top, while the guild and view-count labels
    /// sit directly under the item.
    /// </summary>
    private void Init() {
        if (isInit) return;

        Transform mTran = transform;
        Transform temTran;

        temTran = mTran.FindChild("Top");
        lb_P1Name = temTran.FindChild("P1Name").GetComponent<UILabel>();
        lb_P2Name = temTran.FindChild("P2Name").GetComponent<UILabel>();
        lb_P1Score = temTran.FindChild("P1Score").GetComponent<UILabel>();
        lb_P2Score = temTran.FindChild("P2Score").GetComponent<UILabel>();

        lb_P1Guild = mTran.FindChild("P1Guild").GetComponent<UILabel>();
        lb_P2Guild = mTran.FindChild("P2Guild").GetComponent<UILabel>();
        lb_LookTime = mTran.FindChild("LookTime").GetComponent<UILabel>();
        go_P1Win = temTran.FindChild("P1Win").gameObject;
        go_P2Win = temTran.FindChild("P2Win").gameObject;

        Transform player1Tran = mTran.FindChild("Player1");
        p1Heads = new HeroHead[6];
        for (int j = 0; j < p1Heads.Length; j++)
        {
            p1Heads[j] = new HeroHead(player1Tran.GetChild(j));
        }

        Transform player2Tran = mTran.FindChild("Player2");
        p2Heads = new HeroHead[6];
        for (int j = 0; j < p2Heads.Length; j++)
        {
            p2Heads[j] = new HeroHead(player2Tran.GetChild(j));
        }

        GameObject btnOfShare = mTran.FindChild("ShareButton").gameObject;
        UIEventListener.Get(btnOfShare).onClick = OnClickShareButton;

        GameObject btnOfLook = mTran.FindChild("LookButton").gameObject;
        UIEventListener.Get(btnOfLook).onClick = OnClickLookButton;

        isInit = true;
    }

	void OnClickShareButton(GameObject gobj) {
        ChatUIData.Instance.SendVideoShare(videoId, 1, lb_P1Name.text, lb_P2Name.text);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
	}

	void OnClickLookButton(GameObject gobj) {
		SocketManager mSocket = NetManger.Instance().GetSocketManager();
        // While the socket reports a connection, only a popup is shown and no replay request is
        // sent; otherwise proto 559 is sent with this videoId.
        if (mSocket.GetConnect()) {
            PopMsgData.Instance().ShowPopMsg(TextIndex.CHAT_BATTLE_INVITE_YET, gameObject,1f);
            return;
        }
        MessageSendManager.Instance().Send559Proto(videoId, 1);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Holds the icon, quality frame, level label and star row of one hero slot.
    /// </summary>
    private class HeroHead
    {
        private UISprite sp_Icon;
        private UISprite sp_Quality;
        private UILabel lb_Level;
        private Transform mStar;

        public HeroHead(Transform mTran)
        {
            sp_Icon = mTran.FindChild("Icon").GetComponent<UISprite>();
            sp_Quality = mTran.FindChild("Quality").GetComponent<UISprite>();
            lb_Level = mTran.FindChild("Level").GetComponent<UILabel>();
            mStar = mTran.FindChild("Star");
        }

        public void SetInfo(int heroTid, int star, int quality, int level)
        {
            ActorData actor = ActorDataManager.Instance().GetActorData(heroTid);
            // Uses sprite "999" when no actor data is found for the id.
            sp_Icon.spriteName = actor == null ? "999" : actor.m_Icon.ToString();
            sp_Quality.spriteName = UtilTools.GetHeadBGByQulity(quality);
            // A level of zero or below leaves the label empty.
            lb_Level.text = level<=0?string.Empty:level.ToString();
            for (int i = 0; i < mStar.childCount; i++)
            {
                // Shows the first star children up to the star count: star 3 with five children
                // shows three.
                mStar.GetChild(i).gameObject.SetActive(i < star);
            }
        }        
    }
}
