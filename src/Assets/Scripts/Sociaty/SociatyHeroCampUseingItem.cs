/*
 * Shows one dispatched hero slot of the camp: an empty slot (Type1) whose button raises flag
 * 0x200, or a filled slot (Type2) with the hero's icon, level, stars, earned money and a guard
 * timer. The timer counts up from guardDate in Update. Until it reaches the camp's minimum time,
 * the recall button is grey and the label counts down; after that the button turns yellow and the
 * label shows elapsed time. A recall sends request 923 with the hero ID and stores the hero's name
 * in SociatyHeroCampUIData.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class SociatyHeroCampUseingItem : MonoBehaviour
{
    /// <summary>
    /// -1 before Init, 0 while waiting for the minimum guard time, 1 once recall is allowed.
    /// </summary>
    private int mBackType = -1;
    private UILabel mButtonLabel;
    private GameObject[] mStars;
    /// <summary>
    /// Seconds the hero has been on guard, seeded from guardDate and advanced each frame by
    /// Time.deltaTime.
    /// </summary>
    private float mTimeValue;
    /// <summary>
    /// Minimum guard time in seconds, taken from the configured minutes times 60.
    /// </summary>
    private float mBackTimeValue;
    private UILabel mMoney;
    private GameObject mType1;
    private GameObject mType2;
    private UISprite mType;
    private UISprite mIconBg;
    private UISprite mIcon;
    private UILabel mLevel;
    private UILabel mTime;
    private UILabel mTimeLabel;
    private UISprite mButtonBG;
    private guild.MercenarySelfItem mData;
    private bool mUpdateTime;

    /// <summary>
    /// Both panels are wired up front so Init can switch between them at any time.
    /// </summary>
    private void Awake()
    {
        this.InitType1();
        this.InitType2();
    }

    public void Init(guild.MercenarySelfItem data)
    {
        this.mData = data;
        // A null record shows the empty Type1 panel and leaves the timer stopped.
        if (this.mData == null)
        {
            this.SetType1();
        }
        else
        {
            this.mType2.gameObject.SetActive(true);
            this.mType1.gameObject.SetActive(false);
            ActorData actorData = ActorDataManager.Instance().GetActorData(data.heroTid);
            this.mIcon.spriteName = actorData.m_Icon.ToString();
            this.mIconBg.spriteName = UtilTools.GetHeadBGByQulity(data.quality);
            this.mLevel.text = string.Empty + data.level;
            this.mMoney.text = UtilTools.MemberAddComma(data.sumGameMoney, 3);
            for (int i = 0; i < this.mStars.Length; i++)
            {
                if ((data.star - 1) >= i)
                {
                    this.mStars[i].gameObject.SetActive(true);
                }
                else
                {
                    this.mStars[i].gameObject.SetActive(false);
                }
            }
            this.mTimeValue = data.guardDate;
            // Worked example: a 30 minute minimum gives 1800 seconds, and with guardDate 600 the
            // label shows 1200 seconds remaining as hours and minutes.
            this.mBackTimeValue = SociatyDataManager.Instance().mHeroCampConfig.mMinTime * 60;
            if (this.mBackTimeValue > this.mTimeValue)
            {
                this.mUpdateTime = true;
                this.mBackType = 0;
                this.mTime.text = TimeTools.GetTimeHourAndMinute(((int) this.mBackTimeValue) - data.guardDate);
                this.mTimeLabel.text = TextIndex.SOCIATYHEROCAMPUSEINGITEM_145_0;
                this.mButtonBG.spriteName = "Sociaty_Button_Grey";
                this.mButtonLabel.text = "[808080]" + TextIndex.SOCIATY_BACK;
            }
            else
            {
                this.mTime.text = TimeTools.GetTimeHourAndMinute((int) this.mTimeValue);
                this.mTimeLabel.text = TextIndex.SOCIATYHEROCAMPUSEINGITEM_119_0;
                this.mUpdateTime = true;
                this.mBackType = 1;
                this.mButtonBG.spriteName = "yellowk";
                this.mButtonLabel.text = "[EAA217]" + TextIndex.SOCIATYHEROCAMPUSEINGITEM_115_0;
            }
            // The currency icon follows the camp config's attribute type; values other than 3, 4
            // and 5 keep the previous sprite.
            switch (SociatyDataManager.Instance().mHeroCampConfig.mAttriType)
            {
                case 3:
                    this.mType.spriteName = "money_3";
                    break;

                case 4:
                    this.mType.spriteName = "money_4";
                    break;

                case 5:
                    this.mType.spriteName = "money_5";
                    break;
            }
        }
    }

    private void InitType1()
    {
        // The null check keeps repeated calls from adding a second click listener.
        if (this.mType1 == null)
        {
            this.mType1 = base.transform.FindChild("Type1").gameObject;
            base.transform.FindChild("Type1/Button1").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickOpenSelfSelectPanel);
        }
    }

    private void InitType2()
    {
        if (this.mType2 == null)
        {
            // The seven stars are the children "1" to "7" of Type2/Start.
            this.mStars = new GameObject[7];
            GameObject obj2 = base.transform.FindChild("Type2/Start").gameObject;
            for (int i = 0; i < 7; i++)
            {
                this.mStars[i] = obj2.transform.FindChild((i + 1) + string.Empty).gameObject;
            }
            this.mType2 = base.transform.FindChild("Type2").gameObject;
            this.mMoney = base.transform.FindChild("Type2/Output").GetComponent<UILabel>();
            this.mType = base.transform.FindChild("Type2/Type").GetComponent<UISprite>();
            this.mTime = base.transform.FindChild("Type2/Time").GetComponent<UILabel>();
            this.mTimeLabel = base.transform.FindChild("Type2/TimeLabel").GetComponent<UILabel>();
            this.mButtonBG = base.transform.FindChild("Type2/Button").GetComponent<UISprite>();
            this.mButtonBG.gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickBack);
            this.mButtonLabel = base.transform.FindChild("Type2/Button/Label").GetComponent<UILabel>();
            this.mLevel = base.transform.FindChild("Type2/Level").GetComponent<UILabel>();
            this.mIconBg = base.transform.FindChild("Type2/IconBg").GetComponent<UISprite>();
            this.mIcon = base.transform.FindChild("Type2/Icon").GetComponent<UISprite>();
        }
    }

    private void OnClickBack(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Uses the same threshold as Update: recall is allowed only once elapsed time reaches the
        // minimum. The hero's name is stored in SociatyHeroCampUIData before request 923 is sent;
        // otherwise a popup gives the time remaining.
        if (this.mBackTimeValue <= this.mTimeValue)
        {
            SociatyHeroCampUIData.Instance().mBackHeroName = ActorDataManager.Instance().GetActorData(this.mData.heroTid).m_Name;
            MessageSendManager.Instance().SendProto923(this.mData.heroId);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TimeTools.GetTimeHourAndMinute((int) (this.mBackTimeValue - this.mTimeValue)) + TextIndex.SOCIATYHEROCAMPUSEINGITEM_145_1, Color.red, 2f, null);
        }
    }

    private void OnClickOpenSelfSelectPanel(GameObject obj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Raises flag 0x200 on SociatyHeroCampUIData; the empty slot does nothing else.
        SociatyHeroCampUIData.Instance().SetFlag(0x200, 0);
    }

    private void SetType1()
    {
        this.mType2.gameObject.SetActive(false);
        this.mType1.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs each frame while mUpdateTime is set. In waiting mode it shows the time left and
    /// switches to recall mode at the threshold: at 1799.9 of 1800 seconds it still counts down,
    /// and on the next frame past 1800 the button turns yellow.
    /// </summary>
    private void Update()
    {
        if (this.mUpdateTime)
        {
            this.mTimeValue += Time.deltaTime;
            if (this.mBackType == 0)
            {
                this.mTime.text = TimeTools.GetTimeHourAndMinute((int) (this.mBackTimeValue - this.mTimeValue));
                if (this.mBackTimeValue <= this.mTimeValue)
                {
                    // For the one frame of the switch, the label shows the minimum time itself;
                    // from the next frame the elapsed-time branch takes over.
                    this.mTime.text = TimeTools.GetTimeHourAndMinute((int) (SociatyDataManager.Instance().mHeroCampConfig.mMinTime * 60));
                    this.mTimeLabel.text = TextIndex.SOCIATYHEROCAMPUSEINGITEM_119_0;
                    this.mUpdateTime = true;
                    this.mBackType = 1;
                    this.mButtonBG.spriteName = "yellowk";
                    this.mButtonLabel.text = "[EAA217]" + TextIndex.SOCIATYHEROCAMPUSEINGITEM_115_0;
                }
            }
            else
            {
                // Recall mode shows the total guard time so far, truncated to whole seconds.
                this.mTime.text = TimeTools.GetTimeHourAndMinute((int) this.mTimeValue);
            }
        }
    }
}
