/*
 * Controls the slot machine activity page. Awake caches the widgets. While the page is enabled,
 * message 1320 loads the activity text, free spin count, reel icons and draw cooldown into
 * SlotMachingDatasManager, and the Start button sends a draw request. Much of the flow passes
 * through static flags that Update reads every frame: IsAddComponent attaches the three column
 * controllers, IsSuccess spends a free spin and starts the reels, s_UpdateInfo refreshes the
 * button and VIP prompt, and IsUpdateNotice starts the scrolling award notice. current holds the
 * most recently awakened instance, so the static UpdateTimeCDDeal can reach it. The start button's
 * collider is the gate for new draws.
 */
using operate_active;
using System;
using System.Collections.Generic;
using UnityEngine;

public class SlotMachingActivity : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. Used by the static UpdateTimeCDDeal to reach a live page.
	/// </summary>
	public static SlotMachingActivity current;

	private GameObject mPanelPage;

	private GameObject mTitleText;

	private GameObject mActivityContent;

	private GameObject mActivityTimeContent;

	private GameObject mAwardPanel;

	private UILabel mAwardContent;

	private GameObject mStartButton;

	private UILabel mRemainFreeNum;

	private UILabel mStartLable;

	private GameObject mTigerMachinePanel;

	private UILabel mTimePrompt;

	private GameObject mPanelLeftX;

	private Vector3 InitPosition;

	private GameObject mRedBall;

	private Vector3 RedBallInitPosition;

	public static bool IsUpdateNotice;

	/// <summary>
	/// True while the reels spin. The IconPanelManager columns read it and clear it when the draw
	/// ends.
	/// </summary>
	public static bool IsLuckDraw;

	public static bool IsAddComponent;

	public static bool IsSuccess;

	/// <summary>
	/// True from a Start click until column 3 stops. While it is true, Update skips the cooldown
	/// handling.
	/// </summary>
	public static bool IsUpdateInfo;

	private bool IsPlayInfo;

	private bool IsChangeRedBall;

	/// <summary>
	/// Local y the red ball jumps to when Start is pressed. It stays there for RedBallTime seconds.
	/// </summary>
	private int RedBallChangeY = -50;

	private float RedBallTime = 2f;

	public int ContentMaxHeight = 200;

	/// <summary>
	/// Starts true and is set false after the first notice is loaded; nothing in this class sets it
	/// back.
	/// </summary>
	private bool IsChangeText = true;

	public static bool s_UpdateInfo;

	private void Awake()
	{
		this.mPanelPage = base.transform.FindChild("PanelPage").gameObject;
		this.mTitleText = this.mPanelPage.transform.FindChild("TitleText").gameObject;
		this.mActivityContent = this.mPanelPage.transform.FindChild("ActivityContent").gameObject;
		this.mActivityTimeContent = this.mPanelPage.transform.FindChild("ActivityTimeContent").gameObject;
		this.mAwardPanel = this.mPanelPage.transform.FindChild("AwardPanel").gameObject;
		this.mAwardContent = this.mAwardPanel.transform.FindChild("AwardContent").GetComponent<UILabel>();
		this.mPanelLeftX = this.mAwardPanel.transform.FindChild("PanelLeftX").gameObject;
		this.mTigerMachinePanel = this.mPanelPage.transform.FindChild("Tigermachine").gameObject;
		this.mStartButton = this.mTigerMachinePanel.transform.FindChild("Start").gameObject;
		this.mRemainFreeNum = this.mStartButton.transform.FindChild("remainFreeNum").GetComponent<UILabel>();
		this.mStartLable = this.mStartButton.transform.FindChild("StartLable").GetComponent<UILabel>();
		this.mTimePrompt = this.mStartButton.transform.FindChild("TimePrompt").GetComponent<UILabel>();
		this.mRedBall = this.mStartButton.transform.FindChild("RedBallBg").gameObject;
		UIEventListener startListener = UIEventListener.Get(this.mStartButton);
		startListener.onClick = new UIEventListener.VoidDelegate(this.OnClickStart);
		// The notice label's start position, used to send it back after it scrolls off.
		this.InitPosition = this.mAwardContent.transform.localPosition;
		this.RedBallInitPosition = this.mRedBall.transform.localPosition;
		SlotMachingActivity.current = this;
	}

	/// <summary>
	/// Adding the component runs its Awake, which builds items from AllResIconList. That is why
	/// this is deferred until message 1320 has filled the list and raised IsAddComponent.
	/// </summary>
	private void InitAddcomponent()
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject gameObject = this.mTigerMachinePanel.transform.FindChild("Vertical" + (i + 1)).gameObject;
			IconPanelManager iconPanelManager = gameObject.GetComponent<IconPanelManager>();
			if (iconPanelManager == null)
			{
				iconPanelManager = gameObject.AddComponent<IconPanelManager>();
			}
		}
	}

	private void InitDatas()
	{
		this.mTitleText.GetComponent<UILabel>().text = SlotMachingDatasManager.Instance().TextDats.title;
		this.mActivityContent.GetComponent<UILabel>().text = SlotMachingDatasManager.Instance().TextDats.activeDesc;
		// A startDate of 0 shows fixed text instead of a start-end range.
		if (SlotMachingDatasManager.Instance().TextDats.startDate == 0L)
		{
			this.mActivityTimeContent.GetComponent<UILabel>().text = TextIndex.ACTIVITYTIME_0_0;
			return;
		}
		this.mActivityTimeContent.GetComponent<UILabel>().text = SlotMachingDatasManager.Instance().StartTime + "-" + SlotMachingDatasManager.Instance().EndTime;
	}

	private void OnEnable()
	{
		// Resumes the countdown from the last remaining value that TimeCountdown recorded, with
		// SaveTime set to now. Time spent while the page was disabled is therefore not subtracted.
		SlotMachingDatasManager.Instance().drawCD = SlotMachingDatasManager.Instance().recordDrawCD;
		SlotMachingDatasManager.Instance().SaveTime = DateTime.Now;
		MessageHandle.instance().RegisterMessage(1320, new MessageHandle.DelMessage(this.OnMessage1320));
	}

	private void OnDisable()
	{
		// A new delegate for the same target and method compares equal, so this removes the
		// handler that OnEnable registered.
		MessageHandle.instance().UnRegisterMessage(1320, new MessageHandle.DelMessage(this.OnMessage1320));
	}

	private void OnMessage1320(MessageObject Obj)
	{
		C1320_TigerMachineInfoRespMessage c1320_TigerMachineInfoRespMessage = (C1320_TigerMachineInfoRespMessage)Obj.Obj;
		SlotMachingDatasManager.Instance().TextDats = c1320_TigerMachineInfoRespMessage.showItem;
		SlotMachingDatasManager.Instance().StartTime = ActivityManageData.Instance().GetLocalTime(c1320_TigerMachineInfoRespMessage.showItem.startDate);
		SlotMachingDatasManager.Instance().EndTime = ActivityManageData.Instance().GetLocalTime(c1320_TigerMachineInfoRespMessage.showItem.endDate);
		SlotMachingDatasManager.Instance().RemainingNumber = c1320_TigerMachineInfoRespMessage.remainFreeNum;
		for (int i = 0; i < c1320_TigerMachineInfoRespMessage.resIconList.Count; i++)
		{
			// Keys (iconId + num, for example 3 + 20 = 23) are appended to IconSortList without
			// clearing it first. IconPanelManager.ListDataSort uses them to order the reels.
			SlotMachingDatasManager.Instance().IconSortList.Add(c1320_TigerMachineInfoRespMessage.resIconList[i].iconId + c1320_TigerMachineInfoRespMessage.resIconList[i].num);
		}
		SlotMachingDatasManager.Instance().AllResIconList = c1320_TigerMachineInfoRespMessage.resIconList;
		SlotMachingDatasManager.Instance().drawCD = c1320_TigerMachineInfoRespMessage.drawCd;
		SlotMachingActivity.IsAddComponent = true;
		SlotMachingActivity.s_UpdateInfo = true;
		SlotMachingDatasManager.Instance().IsUpdateRedPoint = true;
		this.InitDatas();
		ActivityListItem.UpdateCurrentPoint(c1320_TigerMachineInfoRespMessage.showItem.activeItem);
	}

	/// <summary>
	/// The order matters: red-ball timer, notice scroll, flag handling, then cooldown and prompt
	/// updates, all in one frame.
	/// </summary>
	private void Update()
	{
		if (this.IsChangeRedBall)
		{
			this.RedBallTime -= Time.deltaTime;
			if (this.RedBallTime <= 0f)
			{
				this.RedBallTime = 2f;
				this.mRedBall.transform.localPosition = this.RedBallInitPosition;
				this.IsChangeRedBall = false;
			}
		}
		if (this.IsPlayInfo)
		{
			if (this.IsChangeText)
			{
				this.UpdateAwardInfo();
				this.IsChangeText = false;
			}
			// Scrolls the notice 2 units left per frame. When its right edge reaches the left
			// marker, it resets and loads the next notice; for example, with width 300 and the
			// marker at -200, that happens at x ≤ -500.
			this.mAwardContent.transform.localPosition = new Vector3(this.mAwardContent.transform.localPosition.x - 2f, this.mAwardContent.transform.localPosition.y, this.mAwardContent.transform.localPosition.z);
			if (this.mAwardContent.transform.localPosition.x + this.mAwardContent.width <= this.mPanelLeftX.transform.localPosition.x)
			{
				this.mAwardContent.transform.localPosition = this.InitPosition;
				this.UpdateAwardInfo();
			}
		}
		if (SlotMachingActivity.IsUpdateNotice && SlotMachingDatasManager.Instance().IsOver)
		{
			SlotMachingActivity.IsUpdateNotice = false;
			this.IsPlayInfo = true;
		}
		// Unlike the branch above, this one does not clear IsUpdateNotice, so it re-arms playback
		// every frame while no draw is running.
		if (SlotMachingActivity.IsUpdateNotice && !SlotMachingActivity.IsUpdateInfo)
		{
			this.IsPlayInfo = true;
		}
		if (SlotMachingActivity.IsAddComponent)
		{
			this.InitAddcomponent();
			SlotMachingActivity.IsAddComponent = false;
		}
		// IsSuccess is raised elsewhere. Here it is consumed once: one free spin is spent, the
		// count label is refreshed and the reels start.
		if (SlotMachingActivity.IsSuccess)
		{
			SlotMachingDatasManager.Instance().RemainingNumber--;
			this.SetRemainNum();
			SlotMachingActivity.IsSuccess = false;
			SlotMachingActivity.IsLuckDraw = true;
		}
		if (SlotMachingDatasManager.Instance().IsOver)
		{
			this.DisplayAwardInfo();
		}
		if (!SlotMachingActivity.IsUpdateInfo)
		{
			// Only runs the cooldown display when no draw is in progress.
			this.TimeCDDeal();
		}
		this.VIPPromptInfo();
	}

	private void UpdateAwardInfo()
	{
		// Pops the head of NoticeList into the label. An empty queue ends playback.
		this.mAwardContent.text = null;
		if (SlotMachingDatasManager.Instance().NoticeList.Count > 0)
		{
			this.mAwardContent.text = SlotMachingDatasManager.Instance().NoticeList[0];
			SlotMachingDatasManager.Instance().NoticeList.Remove(SlotMachingDatasManager.Instance().NoticeList[0]);
			return;
		}
		this.IsPlayInfo = false;
	}

	private void OnClickStart(GameObject button)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// With spins left, this presses the red ball, resets every column, raises the spin flags,
		// locks the button and sends the draw request. Otherwise a player below the top VIP level
		// is sent to recharge.
		if (SlotMachingDatasManager.Instance().RemainingNumber > 0)
		{
			this.IsChangeRedBall = true;
			this.mRedBall.transform.localPosition = new Vector3(this.mRedBall.transform.localPosition.x, (float)this.RedBallChangeY, this.mRedBall.transform.localPosition.z);
			this.ResetInfoData();
			SlotMachingActivity.IsLuckDraw = true;
			SlotMachingActivity.IsUpdateInfo = true;
			MenuActivityData.Instance().IsUpdateTimeCD = true;
			SlotMachingDatasManager.Instance().IsOver = false;
			this.mStartButton.GetComponent<BoxCollider2D>().enabled = false;
			MessageSendManager.Instance().SendProto1321();
		}
		else if (RechargeUIData.Instance().vipLevel != DataManager.s_vip_config.Length - 1)
		{
			MainUIData.Instance().EnterRechargeUI();
		}
		// Checked after the click handling, but before Update decrements the count. It therefore
		// fires when the spin just started is the last free one.
		if (SlotMachingDatasManager.Instance().RemainingNumber == 1)
		{
			MessageSendManager.Instance().SendProto1301(SlotMachingDatasManager.Instance().CurrentActiveID);
		}
	}

	private void ResetInfoData()
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject gameObject = this.mTigerMachinePanel.transform.FindChild("Vertical" + (i + 1)).gameObject;
			IconPanelManager component = gameObject.GetComponent<IconPanelManager>();
			if (component != null)
			{
				component.InitInfo();
			}
		}
	}

	private void SetRemainNum()
	{
		this.mRemainFreeNum.text = SlotMachingDatasManager.Instance().RemainingNumber.ToString();
		// The button is re-enabled only when no cooldown is running.
		if (SlotMachingDatasManager.Instance().drawCD == 0)
		{
			this.mStartButton.GetComponent<BoxCollider2D>().enabled = true;
		}
	}

	private void SetVIPPromptInfo()
	{
		bool flag = false;
		int tigerMachineNum = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel].tigerMachineNum;
		int num = 0;
		int num2 = 0;
		// Finds the first VIP level, from the current one up, that grants more spins. For example,
		// if the current level 2 gives 3 spins and level 4 gives 5, the prompt names level 4 and 2
		// extra spins. With no such level, the page shows the exhausted state.
		for (int i = RechargeUIData.Instance().vipLevel; i < DataManager.s_vip_config.Length; i++)
		{
			if (DataManager.s_vip_config[i].tigerMachineNum > tigerMachineNum)
			{
				flag = true;
				num = DataManager.s_vip_config[i].tigerMachineNum - tigerMachineNum;
				num2 = i;
				break;
			}
		}
		if (!flag)
		{
			this.SetStartButtonState();
			return;
		}
		if (num > 0)
		{
			this.mTimePrompt.text = string.Concat(new object[]
			{
				TextIndex.SLOTMACHING_183_0,
				num2,
				TextIndex.SLOTMACHING_183_1,
				num
			});
			// Enabled so that a click reaches the recharge branch of OnClickStart.
			this.mStartButton.GetComponent<BoxCollider2D>().enabled = true;
		}
		flag = false;
	}

	public static void UpdateTimeCDDeal()
	{
		if (SlotMachingActivity.current != null)
		{
			SlotMachingActivity.current.TimeCDDeal();
		}
	}

	private void TimeCDDeal()
	{
		// TimeCountdown sets drawCD to 0 and raises s_UpdateInfo when the countdown finishes.
		// VIPPromptInfo then restores the button.
		if (SlotMachingDatasManager.Instance().drawCD != 0)
		{
			this.mStartButton.GetComponent<BoxCollider2D>().enabled = false;
			this.mTimePrompt.text = SlotMachingDatasManager.Instance().TimeCountdown(SlotMachingDatasManager.Instance().drawCD);
			return;
		}
		MenuActivityData.Instance().IsUpdateTimeCD = false;
	}

	private void DisplayAwardInfo()
	{
		// Runs every frame while IsOver is set. Clearing hintInfo makes each hint pop up once.
		if (SlotMachingDatasManager.Instance().hintInfo != null && SlotMachingDatasManager.Instance().hintInfo != string.Empty)
		{
			PopMsgData.Instance().ShowPopMsg(SlotMachingDatasManager.Instance().hintInfo, Color.green);
			SlotMachingDatasManager.Instance().hintInfo = null;
		}
	}

	private void VIPPromptInfo()
	{
		if (!SlotMachingActivity.s_UpdateInfo)
		{
			return;
		}
		SlotMachingActivity.s_UpdateInfo = false;
		// With no spins and no cooldown, the page shows either the exhausted state at max VIP or
		// the upgrade prompt. If spins remain, the count is shown. With no spins and a running
		// cooldown, nothing changes here, and TimeCDDeal handles the display.
		if (SlotMachingDatasManager.Instance().RemainingNumber == 0 && SlotMachingDatasManager.Instance().drawCD == 0)
		{
			if (RechargeUIData.Instance().vipLevel == DataManager.s_vip_config.Length - 1)
			{
				this.SetStartButtonState();
				return;
			}
			this.SetVIPPromptInfo();
			return;
		}
		else if (SlotMachingDatasManager.Instance().RemainingNumber != 0)
		{
			this.SetRemainNum();
		}
	}

	private void SetStartButtonState()
	{
		this.mTimePrompt.text = TextIndex.SLOTMACHING_88_0;
		this.mStartButton.GetComponent<BoxCollider2D>().enabled = false;
	}
}
