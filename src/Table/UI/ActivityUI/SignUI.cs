/*
 * Drives a monthly daily sign-in panel built with NGUI widgets. Awake finds the child widgets,
 * creates one SignButton per calendar day (31 when GameManager.s_ServerCodeVersion is 6 or more,
 * otherwise 30) and wires the click handlers. Update polls bit flags on the SignUIData singleton
 * every frame and clears each one after handling it: 16 rebuilds the day grid, 1 opens the VIP
 * extra-reward popup, 8 fills the press-and-hold info box, 4 shows the reward just granted, and 32
 * opens the normal receive popup. Handlers usually raise a flag rather than redraw, so the redraw
 * happens on a later frame. Server requests go out through MessageSendManager as the 120, 121 and
 * 122 messages.
 */
using System;
using System.Collections.Generic;
using common;
using UnityEngine;

public class SignUI : MonoBehaviour
{
	/// <summary>
	/// Live instance, set at the end of Awake; the static OpenRewardUI reaches the panel through
	/// it.
	/// </summary>
	private static SignUI current;

	/// <summary>
	/// Day buttons indexed by day minus one, laid out five to a row, so day j+1 sits in row j/5 of
	/// DragScroll.
	/// </summary>
	private GameObject[] SignIcon;

	/// <summary>
	/// Row containers under ScrollView; row i is found by the child name "DragScroll" + (i + 1).
	/// </summary>
	private GameObject[] DragScroll;

	private GameObject SignClose;

	private GameObject SignCount;

	private GameObject CountLabel;

	private GameObject SignWindow;

	private GameObject TitleLabel;

	private GameObject TimeLable;

	private GameObject ScrollView;

	private GameObject ItemInfo;

	private GameObject InfoWindow;

	private GameObject TypeLabel;

	private GameObject NumberLabel;

	private GameObject ExplainLabel;

	private GameObject GoodsNumber;

	private UILabel GoodsNumberLable;

	private GameObject ReceiveItem;

	private GameObject ReceivetBG;

	private GameObject ReceiveWindow;

	private GameObject ReceiveButton;

	private GameObject ConfirmLabel;

	private GameObject ReceiveList;

	private GameObject DoubleItem;

	private GameObject ItemIcon;

	private GameObject Glyph;

	private GameObject HeroIcon;

	private UILabel ItemLabel;

	private GameObject WinLight;

	private GameObject IconFrame;

	private GameObject IconChip;

	private UILabel RewardLabel;

	private GameObject mSignButton;

	private GameObject mSignLable;

	private GameObject mSingPackage;

	private UILabel mCondLable;

	private GameObject mGetReward;

	private GameObject mPackages;

	/// <summary>
	/// Scratch vector that Update reuses to position rows and the receive button.
	/// </summary>
	private Vector3 Position;

	private UILabel Item;

	public TweenScale m_OpenTweenScale;

	public TweenScale m_CloseTweenScale;

	public TweenAlpha m_CloseTweenAlp;

	public TweenScale m_OpenTweenScaleItem;

	public TweenScale m_CloseTweenScaleItem;

	public TweenAlpha m_CloseTweenAlpItem;

	public TweenScale m_OpenTweenScaleReceiveItem;

	public TweenScale m_CloseTweenScaleReceiveItem;

	public TweenAlpha m_CloseTweenAlpReceiveItem;

	/// <summary>
	/// Rewards for today's sign-in, rebuilt when flag 4 is handled and passed to GainRewardsUI;
	/// SignFinish checks how many goods it holds.
	/// </summary>
	private List<AttriTypeValueItem> m_RewardsAttr = new List<AttriTypeValueItem>();

	private List<GoodsItem> m_RewardsGoods = new List<GoodsItem>();

	private bool IsCanelMark;

	/// <summary>
	/// Scroll panel y and clip offset y, captured in Awake before any dragging, so that
	/// ResetPosition can restore the starting view.
	/// </summary>
	private float ScrollPanelY;

	private float ScrollPanelClipY;

	private int AddDay = 29;

	/// <summary>
	/// Set to true once Awake has found every widget and built the day buttons.
	/// </summary>
	public static bool IsInit;

	/// <summary>
	/// One-shot request: the next Update refreshes the period label and the cumulative reward
	/// panel, then clears it.
	/// </summary>
	public static bool IsInitTimeData;

	/// <summary>
	/// Sign-in period that SignData works out; only the pre-6 server branch uses dtEnd and dtNow,
	/// through DataCompare.
	/// </summary>
	private DateTime dtStart;

	private DateTime dtEnd;

	private DateTime dtNow;

	/// <summary>
	/// One-shot button-state requests set by GetSignState and consumed, then cleared, by
	/// SetSignState on the next frame.
	/// </summary>
	public static bool NoSign;

	public static bool Sign;

	public static bool AllSign;

	/// <summary>
	/// Rewards of the current cumulative tier, built by UpdateAwardData and shown by GetRewardUI
	/// after the server message for claiming them.
	/// </summary>
	private List<GoodsItem> goodsItems = new List<GoodsItem>();

	private List<AttriTypeValueItem> attriItems = new List<AttriTypeValueItem>();

	void Awake()
	{
		// Each lookup dereferences the result right away, so a missing child path throws here and
		// the rest of Awake does not run.
		this.SignWindow = base.transform.FindChild("SignWindow").gameObject;
		this.SignClose = this.SignWindow.transform.FindChild("SignClose").gameObject;
		this.TitleLabel = this.SignWindow.transform.FindChild("TitleLabel").gameObject;
		this.TimeLable = this.SignWindow.transform.FindChild("TimeLable").gameObject;
		this.ItemInfo = this.SignWindow.transform.FindChild("ItemInfo").gameObject;
		this.ReceiveItem = this.SignWindow.transform.FindChild("ReceiveItem").gameObject;
		this.CountLabel = this.SignWindow.transform.FindChild("SignCount/Count").gameObject;
		this.mSignButton = this.SignWindow.transform.FindChild("SignButton").gameObject;
		this.mSignLable = this.mSignButton.transform.FindChild("SignLabel").gameObject;
		this.ScrollView = this.SignWindow.transform.FindChild("ScrollView").gameObject;
		this.WinLight = this.ReceiveItem.transform.FindChild("shengliguanyun").gameObject;
		this.ReceivetBG = this.ReceiveItem.transform.FindChild("ReceivetBG").gameObject;
		this.ReceiveWindow = this.ReceiveItem.transform.FindChild("ReceivePanel/ReceiveWindow").gameObject;
		this.ReceiveButton = this.ReceiveWindow.transform.FindChild("ReceiveButton").gameObject;
		this.ConfirmLabel = this.ReceiveButton.transform.FindChild("ConfirmLabel").gameObject;
		this.ReceiveList = this.ReceiveWindow.transform.FindChild("ReceiveList").gameObject;
		this.ItemLabel = this.ReceiveList.transform.FindChild("ItemLabel").GetComponent<UILabel>();
		this.DoubleItem = this.ReceiveList.transform.FindChild("DoubleItem").gameObject;
		this.RewardLabel = this.ReceiveList.transform.Find("RewardLabel").GetComponent<UILabel>();
		this.IconFrame = this.ItemLabel.transform.FindChild("IconFrame").gameObject;
		this.IconChip = this.IconFrame.transform.FindChild("IconChip").gameObject;
		this.ItemIcon = this.IconFrame.transform.FindChild("ItemIcon").gameObject;
		this.Glyph = this.ItemIcon.transform.FindChild("Glyph").gameObject;
		this.HeroIcon = this.IconFrame.transform.FindChild("HeroIcon").gameObject;
		this.InfoWindow = this.ItemInfo.transform.FindChild("InfoWindow").gameObject;
		this.TypeLabel = this.InfoWindow.transform.FindChild("TypeLabel").gameObject;
		this.ExplainLabel = this.InfoWindow.transform.FindChild("ExplainLabel").gameObject;
		this.NumberLabel = this.InfoWindow.transform.FindChild("NumberLabel").gameObject;
		this.GoodsNumber = this.InfoWindow.transform.FindChild("GoodsNumber").gameObject;
		this.GoodsNumberLable = this.GoodsNumber.transform.FindChild("NumberLabel").GetComponent<UILabel>();
		// These atlases are stored statically on SignUIData; UpdateReceiveWindow later swaps
		// ItemIcon between them according to the reward's goods type.
		SignUIData.m_HeroUIAtlasGlyph = this.SignWindow.transform.FindChild("HeroUIsprite").GetComponent<UISprite>().atlas;
		SignUIData.m_CommonItempAtlasGlyph = this.SignWindow.transform.FindChild("Commonsprite").GetComponent<UISprite>().atlas;
		this.mSingPackage = this.SignWindow.transform.FindChild("SignPackage").gameObject;
		this.mCondLable = this.mSingPackage.transform.FindChild("CondLable").GetComponent<UILabel>();
		this.mGetReward = this.mSingPackage.transform.FindChild("GetReward").gameObject;
		this.mPackages = this.mSingPackage.transform.FindChild("Packages").gameObject;
		// Clicks on the dimmed background and on the popup body both close the receive popup
		// through the same tweened close.
		UIEventListener receiveBgListener = UIEventListener.Get(this.ReceivetBG);
		receiveBgListener.onClick = new UIEventListener.VoidDelegate(this.OnClickCloseReceiveItem);
		UIEventListener receiveWindowListener = UIEventListener.Get(this.ReceiveWindow);
		receiveWindowListener.onClick = new UIEventListener.VoidDelegate(this.OnClickCloseReceiveItem);
		UIEventListener receiveButtonListener = UIEventListener.Get(this.ReceiveButton);
		receiveButtonListener.onClick = new UIEventListener.VoidDelegate(this.OnReceiveButtonClick);
		UIEventListener signButtonListener = UIEventListener.Get(this.mSignButton);
		signButtonListener.onClick = new UIEventListener.VoidDelegate(this.OnClickSign);
		UIEventListener.Get(this.mGetReward).onClick += new UIEventListener.VoidDelegate(this.OnClickGetReward);
		// Version 6 or later uses 7 rows of 5 slots (35), of which 31 hold days. Rows are drawn at
		// depth 11 and buttons at depth 12, so icons render above their row.
		if (GameManager.s_ServerCodeVersion >= 6)
		{
			this.SignIcon = new GameObject[31];
			this.DragScroll = new GameObject[7];
			for (int i = 0; i < 7; i++)
			{
				this.DragScroll[i] = this.SignWindow.transform.Find("ScrollView/DragScroll" + (i + 1)).gameObject;
				this.DragScroll[i].GetComponent<UISprite>().depth = 11;
			}
			for (int j = 0; j < 31; j++)
			{
				// Slot mapping example: j = 17 (day 18) gives row 17 / 5 = 3 and child
				// "SignButton" + (17 % 5 + 1) = "SignButton3".
				this.SignIcon[j] = this.DragScroll[j / 5].transform.Find("SignButton" + (j % 5 + 1)).gameObject;
				this.SignIcon[j].GetComponent<UISprite>().depth = 12;
				// UIDragScrollView lets a drag that starts on a day button scroll the panel
				// instead of being swallowed by the button.
				this.SignIcon[j].AddComponent<UIDragScrollView>();
				SignButton signButton = this.SignIcon[j].AddComponent<SignButton>();
				SignInfo signInfo = new SignInfo();
				// Day ids are 1-based, so they match the day number used in the sign_config key.
				signInfo.id = j + 1;
				signButton._info = signInfo;
				signButton.Init();
			}
		}
		else
		{
			// Older servers get 6 rows and 30 days, with the same five-per-row mapping as above.
			this.SignIcon = new GameObject[30];
			this.DragScroll = new GameObject[6];
			for (int k = 0; k < 6; k++)
			{
				this.DragScroll[k] = this.SignWindow.transform.Find("ScrollView/DragScroll" + (k + 1)).gameObject;
				this.DragScroll[k].GetComponent<UISprite>().depth = 11;
			}
			for (int l = 0; l < 30; l++)
			{
				this.SignIcon[l] = this.DragScroll[l / 5].transform.Find("SignButton" + (l % 5 + 1)).gameObject;
				this.SignIcon[l].GetComponent<UISprite>().depth = 12;
				this.SignIcon[l].AddComponent<UIDragScrollView>();
				SignButton signButton2 = this.SignIcon[l].AddComponent<SignButton>();
				SignInfo signInfo2 = new SignInfo();
				signInfo2.id = l + 1;
				signButton2._info = signInfo2;
				signButton2.Init();
			}
		}
		// This must run before any popup open or close, because the receive popup handlers use the
		// tween fields it assigns.
		this.InitSignReceiveItemUIPanel();
		this.ScrollPanelY = this.ScrollView.transform.localPosition.y;
		this.ScrollPanelClipY = this.ScrollView.GetComponent<UIPanel>().clipOffset.y;
		SignUI.IsInit = true;
		SignUI.current = this;
	}

	/// <summary>
	/// Collects the open and close tweens of the receive popup. Component order matters: the first
	/// TweenScale on ReceiveItem is treated as the open tween and the second as the close tween.
	/// The close TweenAlpha's finish callback is what finally hides the popup after a tweened
	/// close.
	/// </summary>
	private void InitSignReceiveItemUIPanel()
	{
		TweenScale[] components = this.ReceiveItem.GetComponents<TweenScale>();
		if (components != null && components.Length > 0)
		{
			this.m_OpenTweenScaleReceiveItem = components[0];
			if (components.Length > 1)
			{
				this.m_CloseTweenScaleReceiveItem = components[1];
				this.m_CloseTweenScaleReceiveItem.enabled = false;
			}
		}
		this.m_CloseTweenAlpReceiveItem = this.ReceiveItem.GetComponent<TweenAlpha>();
		// With this callback, every tweened close ends in CloseSignReceiveItemUI, which also sends
		// the 120 message.
		this.m_CloseTweenAlpReceiveItem.AddOnFinished(new EventDelegate.Callback(this.CloseSignReceiveItemUI));
		this.m_CloseTweenAlpReceiveItem.enabled = false;
	}

	private void OnEnable()
	{
		// Each time the panel is enabled, the list scrolls back to where it was when Awake ran.
		this.ResetPosition();
	}

	/// <summary>
	/// Confirm button of the receive popup. When today is signed (status 1) and still has a VIP
	/// requirement, type 1 (the normal popup) raises flag 1 so Update reopens the popup in VIP
	/// form. Type 2 (the VIP popup) sends the 121 request if the player's VIP level is high enough,
	/// and otherwise opens the recharge screen.
	/// </summary>
	private void OnReceiveButtonClick(GameObject button)
	{
		if (SignUIData.Instance().status == 1 && SignUIData.Instance().needVip != 0)
		{
			if (SignUIData.Instance().type == 1)
			{
				SignUIData.Instance().SetFlag(1, 0);
			}
			else if (SignUIData.Instance().type == 2)
			{
				if (RechargeUIData.Instance().vipLevel >= SignUIData.Instance().needVip)
				{
					MessageSendManager.Instance().Send121Proto();
				}
				else
				{
					GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY, 1);
				}
			}
		}
		// Any status above zero counts today as signed, so the counter shows days + 1; for example
		// days = 4 and status 1 shows "5".
		if (SignUIData.Instance().status > 0)
		{
			this.CountLabel.GetComponent<UILabel>().text = (SignUIData.Instance().days + 1).ToString();
		}
		else
		{
			this.CountLabel.GetComponent<UILabel>().text = SignUIData.Instance().days.ToString();
		}
		this.OnClickCloseReceiveItem(null);
	}

	/// <summary>
	/// Same decision as OnReceiveButtonClick, but the popup is hidden at once through
	/// CloseSignReceiveItemUI instead of the close tween. Flag 4's handler calls it right after
	/// today's reward has been shown.
	/// </summary>
	private void UpdateSignAwardStateUI()
	{
		if (SignUIData.Instance().status == 1 && SignUIData.Instance().needVip != 0)
		{
			if (SignUIData.Instance().type == 1)
			{
				SignUIData.Instance().SetFlag(1, 0);
			}
			else if (SignUIData.Instance().type == 2)
			{
				if (RechargeUIData.Instance().vipLevel >= SignUIData.Instance().needVip)
				{
					MessageSendManager.Instance().Send121Proto();
				}
				else
				{
					GoToDataManager.Instance().RechargeUI(GAMEUI.UI_ACTIVITY, 1);
				}
			}
		}
		if (SignUIData.Instance().status > 0)
		{
			this.CountLabel.GetComponent<UILabel>().text = (SignUIData.Instance().days + 1).ToString();
		}
		else
		{
			this.CountLabel.GetComponent<UILabel>().text = SignUIData.Instance().days.ToString();
		}
		this.CloseSignReceiveItemUI();
	}

	/// <summary>
	/// Redraws one day slot from the sign_config entry keyed (day * 10000 + month); for example
	/// index 4 in month 3 reads key 50003. When SignUIData.change is set, the label, VIP tag and
	/// reward icon are left as they are, and only the signed-state overlay and background are
	/// updated.
	/// </summary>
	private void UpdateSignButton(int index)
	{
		this.ScrollView.SetActive(true);
		SignButton component = this.SignIcon[index].GetComponent<SignButton>();
		// The table needs an entry for every day that is shown; the cast result is dereferenced
		// without a check.
		int key = (index + 1) * 10000 + SignUIData.Instance().month;
		sign_config sign_config = (sign_config)DataManager.s_sign_config[key];
		goods_base goodsFromID = DataManager.Instance().GetGoodsFromID(sign_config.goodsId);
		ActorData actorData = ActorDataManager.Instance().GetActorData(sign_config.goodsId);
		if (!SignUIData.Instance().change)
		{
			component.SignDay.GetComponent<UILabel>().text = TextIndex.HEROEQUIPUI_2319_0 + (index + 1) + TextIndex.SIGNUI_257_1;
			// days is both the count of days already signed and the zero-based index of today's
			// slot, so only today's slot copies its VIP requirement into SignUIData and fills the
			// receive popup.
			if (index == SignUIData.Instance().days)
			{
				SignUIData.Instance().needVip = sign_config.vipLevel;
				this.UpdateReceiveWindow();
			}
			if (sign_config.vipLevel == 0)
			{
				component.VIPLabel.SetActive(false);
			}
			else
			{
				component.VIPLabel.SetActive(true);
				component.VIPLabel.GetComponent<UILabel>().text = "V" + sign_config.vipLevel + TextIndex.SIGNUI_269_0;
			}
			// A goodsId of 0 means the day rewards an attribute (attriType and attriValue) instead
			// of an item. A nonzero id without a goods record leaves the slot's icon unchanged
			// here.
			if (sign_config.goodsId != 0)
			{
				if (goodsFromID != null)
				{
					goods_type goodsType = goodsFromID.goodsType;
					if (goodsType == goods_type.goods_type_hero)
					{
						// Only hero goods show a star row; every other type resets it to zero
						// stars.
						UtilTools.ResizeHeroStarNew(component.SignStar, ((goods_Hero)goodsFromID).m_Star);
					}
					else
					{
						UtilTools.ResizeHeroStarNew(component.SignStar, 0);
					}
					if (goodsType == goods_type.goods_type_soul || goodsType == goods_type.goods_type_JueXing)
					{
						// The amount badge appears only for amounts above one, formatted by
						// ValueTransformDeal.
						if (sign_config.goodsNum > 1)
						{
							component.SignNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(sign_config.goodsNum, true);
							component.SignNumber.SetActive(true);
						}
						else
						{
							component.SignNumber.SetActive(false);
						}
						component.SignItem.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
						component.Glyph.SetActive(false);
						component.SignChip.SetActive(false);
					}
					else if (goodsType == goods_type.goods_type_material)
					{
						if (sign_config.goodsNum > 1)
						{
							component.SignNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(sign_config.goodsNum, true);
							component.SignNumber.SetActive(true);
						}
						else
						{
							component.SignNumber.SetActive(false);
						}
						component.SignItem.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
						component.Glyph.SetActive(true);
					}
					else if (goodsType == goods_type.goods_type_glyph)
					{
						if (sign_config.goodsNum > 1)
						{
							component.SignNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(sign_config.goodsNum, true);
							component.SignNumber.SetActive(true);
						}
						else
						{
							component.SignNumber.SetActive(false);
						}
						// Glyphs draw a quality frame as the main sprite and the glyph image on
						// the overlay.
						component.SignItem.GetComponent<UISprite>().spriteName = UtilTools.GetGlyphSpriteByQualityType(goodsFromID.qualityType);
						component.Glyph.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
						component.Glyph.SetActive(true);
					}
					else
					{
						if (sign_config.goodsNum > 1)
						{
							component.SignNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(sign_config.goodsNum, true);
							component.SignNumber.SetActive(true);
						}
						else
						{
							component.SignNumber.SetActive(false);
						}
						component.SignItem.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
						component.Glyph.SetActive(false);
					}
				}
			}
			else
			{
				UtilTools.ResizeHeroStarNew(component.SignStar, 0);
				if (sign_config.attriValue > 1)
				{
					component.SignNumber.GetComponent<UILabel>().text = ActivityManageData.Instance().ValueTransformDeal(sign_config.attriValue, true);
					component.SignNumber.SetActive(true);
				}
				else
				{
					component.SignNumber.SetActive(false);
				}
				// Attribute icons are named by type plus one; for example attriType 3 uses sprite
				// "4".
				component.SignItem.GetComponent<UISprite>().spriteName = (sign_config.attriType + 1).ToString();
			}
		}
		// Three visual states. (1) Today signed but with a VIP extra still open: shade at depth
		// 20, no check mark. (2) Not yet signed, meaning today with status 0 or any later day:
		// plain slot with day label. (3) Everything else, meaning past days or today fully done:
		// shade at depth 23 with check mark. Example: days = 4, status 1, needVip 0 puts index 4
		// in state 3.
		if (index == SignUIData.Instance().days && SignUIData.Instance().status == 1 && SignUIData.Instance().needVip > 0)
		{
			component.DarkenShade.SetActive(true);
			component.SignComplete.SetActive(false);
			component.SignDay.SetActive(false);
			component.DarkenShade.GetComponent<UISprite>().depth = 20;
			this.IsCanelMark = false;
		}
		else if ((index == SignUIData.Instance().days && SignUIData.Instance().status == 0) || index > SignUIData.Instance().days)
		{
			component.DarkenShade.SetActive(false);
			component.SignComplete.SetActive(false);
			component.SignDay.SetActive(true);
		}
		else
		{
			component.DarkenShade.SetActive(true);
			component.SignComplete.SetActive(true);
			component.SignDay.SetActive(false);
			component.DarkenShade.GetComponent<UISprite>().depth = 23;
			this.IsCanelMark = true;
		}
		UISprite component2 = component.gameObject.transform.FindChild("IconBg").gameObject.GetComponent<UISprite>();
		// Today's unsigned slot returns here and keeps whatever background it already had.
		if (index == SignUIData.Instance().days && SignUIData.Instance().status == 0)
		{
			return;
		}
		// The background follows the reward kind: an attribute uses the head-price sprite only
		// when both type and value are positive, a goods record uses its quality background, and
		// an id with no goods record falls back to "HeadBg_1".
		if (sign_config.goodsId <= 0)
		{
			if (sign_config.attriValue > 0 && sign_config.attriType > 0)
			{
				component2.spriteName = UtilTools.GetHeadPriceByCount(sign_config.attriType, sign_config.attriValue);
			}
		}
		else if (goodsFromID != null)
		{
			component2.spriteName = UtilTools.GetItemBGByQulity(goodsFromID.qualityType, goodsFromID.goodsType);
		}
		else
		{
			component2.spriteName = "HeadBg_1";
		}
	}

	/// <summary>
	/// Fills the receive popup with today's reward. The key (days + 1) * 10000 + month matches slot
	/// index days in UpdateSignButton. Non-goods ids are looked up as actors.
	/// </summary>
	private void UpdateReceiveWindow()
	{
		int key = (SignUIData.Instance().days + 1) * 10000 + SignUIData.Instance().month;
		sign_config sign_config = (sign_config)DataManager.s_sign_config[key];
		goods_base goodsFromID = DataManager.Instance().GetGoodsFromID(sign_config.goodsId);
		ActorData actorData = ActorDataManager.Instance().GetActorData(sign_config.goodsId);
		if (sign_config.goodsId <= 0)
		{
			this.SignIcon[SignUIData.Instance().days].GetComponent<UISprite>().spriteName = "ItemBg_1";
			this.IconFrame.GetComponent<UISprite>().spriteName = "ItemBg_1";
			this.HeroIcon.SetActive(false);
			this.ItemIcon.SetActive(true);
			this.IconChip.SetActive(false);
			this.Glyph.SetActive(false);
			this.ItemIcon.GetComponent<UISprite>().spriteName = (sign_config.attriType + 1).ToString();
			// The label is set only for attribute types 3, 4 and 5; any other type keeps the
			// previous text.
			if (sign_config.attriType == 3)
			{
				this.ItemLabel.text = TextIndex.SIGNUI_478_0 + sign_config.attriValue;
			}
			else if (sign_config.attriType == 4)
			{
				this.ItemLabel.text = TextIndex.SIGNUI_482_0 + sign_config.attriValue;
			}
			else if (sign_config.attriType == 5)
			{
				this.ItemLabel.text = TextIndex.SIGNUI_486_0 + sign_config.attriValue;
			}
		}
		else if (goodsFromID != null)
		{
			if (goodsFromID.goodsType == goods_type.goods_type_soul)
			{
				this.Glyph.SetActive(false);
				this.HeroIcon.SetActive(true);
				this.ItemIcon.SetActive(false);
				this.IconChip.SetActive(true);
				this.HeroIcon.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
			}
			else if (goodsFromID.goodsType == goods_type.goods_type_material)
			{
				this.Glyph.SetActive(false);
				this.HeroIcon.SetActive(false);
				this.ItemIcon.SetActive(true);
				this.IconChip.SetActive(true);
				this.ItemIcon.GetComponent<UISprite>().atlas = SignUIData.m_CommonItempAtlasGlyph;
				this.ItemIcon.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
			}
			else if (goodsFromID.goodsType == goods_type.goods_type_glyph)
			{
				this.Glyph.SetActive(true);
				this.HeroIcon.SetActive(false);
				this.ItemIcon.SetActive(true);
				this.IconChip.SetActive(false);
				this.ItemIcon.GetComponent<UISprite>().atlas = SignUIData.m_HeroUIAtlasGlyph;
				this.Glyph.GetComponent<UISprite>().atlas = SignUIData.m_HeroUIAtlasGlyph;
				if (goodsFromID.goodsType == goods_type.goods_type_soul || goodsFromID.goodsType == goods_type.goods_type_equipchip)
				{
					this.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goodsFromID.qualityType, true);
				}
				else
				{
					this.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goodsFromID.qualityType, false);
				}
				this.ItemIcon.GetComponent<UISprite>().spriteName = UtilTools.GetGlyphSpriteByQualityType(goodsFromID.qualityType);
				this.Glyph.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
			}
			else
			{
				this.Glyph.SetActive(false);
				this.HeroIcon.SetActive(false);
				this.ItemIcon.SetActive(true);
				this.IconChip.SetActive(false);
				this.ItemIcon.GetComponent<UISprite>().atlas = SignUIData.m_CommonItempAtlasGlyph;
				this.ItemIcon.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
			}
			// For every type except glyph, the frame and icon sprite are set again here after the
			// type branch above. This also sets the sprite on ItemIcon when that widget has been
			// hidden, as it is for soul goods.
			if (goodsFromID.goodsType != goods_type.goods_type_glyph)
			{
				this.Glyph.SetActive(false);
				if (goodsFromID.goodsType == goods_type.goods_type_soul || goodsFromID.goodsType == goods_type.goods_type_equipchip)
				{
					this.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goodsFromID.qualityType, true);
				}
				else
				{
					this.IconFrame.GetComponent<UISprite>().spriteName = UtilTools.GetItemBGByQulity(goodsFromID.qualityType, false);
				}
				this.ItemIcon.GetComponent<UISprite>().spriteName = goodsFromID.imageId.ToString();
			}
			this.ItemLabel.text = goodsFromID.name + "X" + sign_config.goodsNum;
		}
		else
		{
			// Here goodsId names an actor, not goods; actorData is dereferenced directly, so the
			// id must exist in ActorDataManager.
			this.HeroIcon.SetActive(true);
			this.ItemIcon.SetActive(false);
			this.IconFrame.GetComponent<UISprite>().spriteName = "HeadBg_1";
			this.IconChip.SetActive(false);
			this.HeroIcon.GetComponent<UISprite>().spriteName = actorData.m_Icon.ToString();
			this.ItemLabel.text = actorData.m_Name + "X" + sign_config.goodsNum;
		}
	}

	/// <summary>
	/// Runs every frame. The order of the flag checks matters: flag 4's handler can raise flag 32,
	/// which is then handled later in this same call. SetSignState and the time-data refresh run
	/// after all the flags.
	/// </summary>
	private void Update()
	{
		// While a day button is held, the info box follows the position SignUIData keeps for it.
		if (SignUIData.Instance().IsPress)
		{
			this.ItemInfo.transform.localPosition = SignUIData.Instance().signButtonPosition;
			this.ItemInfo.SetActive(true);
		}
		else
		{
			this.ItemInfo.SetActive(false);
		}
		// Grid rebuild. Both branches reset the popup type to 0, hide the receive popup and clear
		// change, so UpdateSignButton redraws every visible slot in full.
		if (SignUIData.Instance().CheckFlag(16, 0))
		{
			if (GameManager.s_ServerCodeVersion >= 6)
			{
				// ServerStartData is milliseconds since the Unix epoch. The DateTime starts with
				// Unspecified kind, which ToLocalTime treats as UTC; after that, the value is
				// Local and further ToLocalTime calls leave it unchanged.
				DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
				dateTime = dateTime.AddMilliseconds((double)SignUIData.Instance().ServerStartData);
				dateTime = dateTime.ToLocalTime();
				SignUIData.Instance().type = 0;
				// The day of the month of that start date sets how many day slots are shown; for
				// example day 17 shows slots 0 to 16.
				int day = dateTime.ToLocalTime().Day;
				this.ReceiveItem.SetActive(false);
				SignUIData.Instance().change = false;
				if (SignUIData.Instance().status > 0)
				{
					this.CountLabel.GetComponent<UILabel>().text = (SignUIData.Instance().days + 1).ToString();
				}
				else
				{
					this.CountLabel.GetComponent<UILabel>().text = SignUIData.Instance().days.ToString();
				}
				for (int i = 0; i < 7; i++)
				{
					// Rows are 150 units apart and shift up 150 for each full five days already
					// signed, so today's row sits near the top. Example: days = 12 gives 12 / 5 =
					// 2, so row 0 is at y 440 and row 2 is at y 140.
					this.Position.y = (float)(SignUIData.Instance().days / 5 * 150 + 140 - 150 * i);
					this.Position.x = 0f;
					this.DragScroll[i].transform.localPosition = this.Position;
					// Example: day 17 keeps rows 0 to (17 - 1) / 5 = 3 active and hides rows 4 to
					// 6.
					if (i > (day - 1) / 5)
					{
						this.DragScroll[i].SetActive(false);
					}
					else
					{
						this.DragScroll[i].SetActive(true);
					}
				}
				for (int j = 0; j < 31; j++)
				{
					if (j < day)
					{
						this.SignIcon[j].SetActive(true);
						this.UpdateSignButton(j);
					}
					else
					{
						this.SignIcon[j].SetActive(false);
					}
				}
			}
			else
			{
				SignUIData.Instance().type = 0;
				DateTime now = DateTime.Now;
				// Older servers count the days from now to the same date next month; for example
				// Mar 15 to Apr 15 gives 31, but only 30 slots exist, so at most 30 are shown.
				int days = (now.AddMonths(1) - now).Days;
				this.ReceiveItem.SetActive(false);
				SignUIData.Instance().change = false;
				if (SignUIData.Instance().status > 0)
				{
					this.CountLabel.GetComponent<UILabel>().text = (SignUIData.Instance().days + 1).ToString();
				}
				else
				{
					this.CountLabel.GetComponent<UILabel>().text = SignUIData.Instance().days.ToString();
				}
				for (int k = 0; k < 6; k++)
				{
					this.Position.y = (float)(SignUIData.Instance().days / 5 * 150 + 140 - 150 * k);
					this.Position.x = 0f;
					this.DragScroll[k].transform.localPosition = this.Position;
					if (k > (days - 1) / 5)
					{
						this.DragScroll[k].SetActive(false);
					}
					else
					{
						this.DragScroll[k].SetActive(true);
					}
				}
				for (int l = 0; l < 30; l++)
				{
					if (l < days)
					{
						this.SignIcon[l].SetActive(true);
						this.UpdateSignButton(l);
					}
					else
					{
						this.SignIcon[l].SetActive(false);
					}
				}
			}
			SignUIData.Instance().ClearFlag(16, 0);
		}
		// VIP extra-reward popup. Setting type 2 sends the popup's confirm button into the VIP
		// branch of OnReceiveButtonClick. The 121 request goes out at once when the VIP level
		// meets needVip; otherwise the VIP prompt opens.
		if (SignUIData.Instance().CheckFlag(1, 0))
		{
			this.OnClickZhanShuFlagReceiveItem();
			SignUIData.Instance().type = 2;
			this.WinLight.SetActive(false);
			SignUIData.Instance().ClearFlag(1, 0);
			if (RechargeUIData.Instance().vipLevel >= SignUIData.Instance().needVip)
			{
				MessageSendManager.Instance().Send121Proto();
			}
			else
			{
				MainUIData.Instance().EnterVIPPromptUI();
			}
			// Of the repeated Position assignments below, only the last pair reaches
			// ReceiveButton, placing it at (0, -140).
			this.ReceiveWindow.GetComponent<UISprite>().height = 380;
			this.ReceiveList.GetComponent<UISprite>().height = 200;
			this.Position.y = 135f;
			this.Position.x = 0f;
			this.Position.x = -200f;
			this.Position.y = 65f;
			this.Position.x = (float)(this.ItemLabel.width / 2 - 20);
			this.Position.y = 0f;
			this.Position.x = 0f;
			this.Position.y = -140f;
			this.ReceiveButton.transform.localPosition = this.Position;
		}
		if (SignUIData.Instance().CheckFlag(8, 0))
		{
			this.OnClickZhanShuFlagItem();
			// The info box describes the day stored in SignUIData.id, keyed the same way as the
			// day slots.
			sign_config sign_config = (sign_config)DataManager.s_sign_config[SignUIData.Instance().id * 10000 + SignUIData.Instance().month];
			if (sign_config.goodsId <= 0)
			{
				if (sign_config.attriType == 3)
				{
					this.GoodsNumber.SetActive(true);
					this.GoodsNumberLable.text = sign_config.attriValue.ToString();
					this.TypeLabel.GetComponent<UILabel>().text = TextIndex.BUILDDATA_349_0;
					this.ExplainLabel.GetComponent<UILabel>().text = TextIndex.ACTIVITYPACKAGEMANAGER_61_1;
				}
				else if (sign_config.attriType == 4)
				{
					this.GoodsNumber.SetActive(true);
					this.GoodsNumberLable.text = sign_config.attriValue.ToString();
					this.TypeLabel.GetComponent<UILabel>().text = TextIndex.BUILDDATA_244_0;
					this.ExplainLabel.GetComponent<UILabel>().text = TextIndex.ACTIVITYPACKAGEMANAGER_66_1;
				}
				else if (sign_config.attriType == 5)
				{
					this.GoodsNumber.SetActive(true);
					this.GoodsNumberLable.text = sign_config.attriValue.ToString();
					this.TypeLabel.GetComponent<UILabel>().text = TextIndex.BUILDDATA_246_0;
					this.ExplainLabel.GetComponent<UILabel>().text = TextIndex.ACTIVITYPACKAGEMANAGER_71_1;
				}
			}
			else
			{
				goods_base goodsFromID = DataManager.Instance().GetGoodsFromID(sign_config.goodsId);
				if (goodsFromID == null)
				{
					ActorData actorData = ActorDataManager.Instance().GetActorData(sign_config.goodsId);
					this.TypeLabel.GetComponent<UILabel>().text = actorData.m_Name;
					this.ExplainLabel.GetComponent<UILabel>().text = actorData.m_Name + "X" + sign_config.goodsNum;
					if (sign_config.goodsNum > 1)
					{
						this.GoodsNumber.SetActive(true);
						this.GoodsNumberLable.text = sign_config.goodsNum.ToString();
					}
					else
					{
						this.GoodsNumber.SetActive(false);
					}
				}
				else
				{
					if (sign_config.goodsNum > 1)
					{
						this.GoodsNumber.SetActive(true);
						this.GoodsNumberLable.text = sign_config.goodsNum.ToString();
					}
					else
					{
						this.GoodsNumber.SetActive(false);
					}
					this.TypeLabel.GetComponent<UILabel>().text = goodsFromID.name;
					this.ExplainLabel.GetComponent<UILabel>().text = goodsFromID.name + "X" + sign_config.goodsNum;
					// For goods rewards, this description replaces the "name X count" text set on
					// the line above.
					this.ExplainLabel.GetComponent<UILabel>().text = goodsFromID.desc;
				}
			}
			this.NumberLabel.GetComponent<UILabel>().text = SignUIData.Instance().id + " " + TextIndex.SIGNUI_693_1;
			SignUIData.Instance().ClearFlag(8, 0);
		}
		// Today's reward has been granted. Fresh GoodsItem and AttriTypeValueItem objects are
		// built each time, and a reward can contribute to both lists when it has both a goods id
		// and an attribute type.
		if (SignUIData.Instance().CheckFlag(4, 0))
		{
			sign_config sign_config2 = (sign_config)DataManager.s_sign_config[(SignUIData.Instance().days + 1) * 10000 + SignUIData.Instance().month];
			GoodsItem goodsItem = new GoodsItem();
			AttriTypeValueItem attriTypeValueItem = new AttriTypeValueItem();
			this.m_RewardsAttr.Clear();
			this.m_RewardsGoods.Clear();
			if (sign_config2.goodsId > 0)
			{
				goodsItem.goodsId = sign_config2.goodsId;
				goodsItem.num = sign_config2.goodsNum;
				this.m_RewardsGoods.Add(goodsItem);
			}
			if (sign_config2.attriType != 0)
			{
				attriTypeValueItem.attriType = sign_config2.attriType;
				attriTypeValueItem.attriValue = sign_config2.attriValue;
				this.m_RewardsAttr.Add(attriTypeValueItem);
			}
			// SignFinish runs when the reward window closes; it shows a message only for rewards
			// that had no goods.
			GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(this.m_RewardsGoods, this.m_RewardsAttr, new GainRewardsUI.OnCloseDelegate(this.SignFinish), true);
			this.UpdateSignAwardStateUI();
			// Flag 32, handled further down in this same Update, opens the normal receive popup
			// for attribute rewards and for goods that have a record. Goods ids without a record
			// skip it.
			if (sign_config2.goodsId > 0)
			{
				goods_base goodsFromID2 = DataManager.Instance().GetGoodsFromID(sign_config2.goodsId);
				if (goodsFromID2 != null)
				{
					SignUIData.Instance().SetFlag(32, 0);
				}
			}
			else
			{
				SignUIData.Instance().SetFlag(32, 0);
			}
			SignUIData.Instance().ClearFlag(4, 0);
		}
		// Normal receive popup: type 1, a smaller window, the button at (0, -120), the victory
		// light on and the double-reward row hidden.
		if (SignUIData.Instance().CheckFlag(32, 0))
		{
			SignUIData.Instance().type = 1;
			this.ReceiveWindow.GetComponent<UISprite>().height = 340;
			this.ReceiveList.GetComponent<UISprite>().height = 160;
			this.Position.y = 120f;
			this.Position.x = 0f;
			this.Position.y = 45f;
			this.Position.x = -200f;
			this.Position.y = -120f;
			this.Position.x = 0f;
			this.ReceiveButton.transform.localPosition = this.Position;
			this.Position.x = (float)(this.ItemLabel.width / 2 - 20);
			this.Position.y = -15f;
			this.WinLight.SetActive(true);
			this.DoubleItem.SetActive(false);
			SignUIData.Instance().ClearFlag(32, 0);
			this.OnClickZhanShuFlagReceiveItem();
		}
		// Called every frame, so a state pushed through GetSignState is shown at most one frame
		// later.
		this.SetSignState();
		if (SignUI.IsInitTimeData)
		{
			this.SignData(SignUIData.Instance().ServerStartData);
			this.UpdateAwardData();
			SignUI.IsInitTimeData = false;
		}
	}

	/// <summary>
	/// id is set to the next day before the checks, so the outcome depends only on status and
	/// needVip. A signed day with a VIP requirement raises flag 1; an unsigned day sends the 121
	/// request. Any other state does nothing.
	/// </summary>
	private void OnClickSign(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		SignUIData.Instance().id = SignUIData.Instance().days + 1;
		if (SignUIData.Instance().id == SignUIData.Instance().days + 1 && SignUIData.Instance().status == 1 && SignUIData.Instance().needVip > 0)
		{
			SignUIData.Instance().SetFlag(1, 0);
		}
		else if (SignUIData.Instance().id == SignUIData.Instance().days + 1 && SignUIData.Instance().status == 0)
		{
			MessageSendManager.Instance().Send121Proto();
		}
	}

	/// <summary>
	/// Restarts the item popup's open tween after resetting its close tweens. The null check covers
	/// only the alpha tween, so the close scale tween has to be assigned whenever the alpha tween
	/// is.
	/// </summary>
	public void OnClickZhanShuFlagItem()
	{
		if (this.m_CloseTweenAlpItem != null)
		{
			this.m_CloseTweenAlpItem.ResetToBeginning();
			this.m_CloseTweenAlpItem.enabled = false;
			this.m_CloseTweenScaleItem.ResetToBeginning();
			this.m_CloseTweenScaleItem.enabled = false;
		}
		if (this.m_OpenTweenScaleItem != null)
		{
			this.m_OpenTweenScaleItem.enabled = true;
			this.m_OpenTweenScaleItem.ResetToBeginning();
		}
	}

	public void OnClickCloseItem(GameObject m_Button)
	{
		if (SceneManager.Instance().IsInHome())
		{
			// In the home scene this sets the MainUIData flag whose value is int.MinValue, the
			// sign bit, before the close tweens start.
			MainUIData.Instance().SetFlag(int.MinValue, 0);
		}
		if (this.m_CloseTweenAlpItem != null)
		{
			this.m_CloseTweenAlpItem.enabled = true;
			this.m_CloseTweenAlpItem.ResetToBeginning();
			this.m_CloseTweenScaleItem.enabled = true;
			this.m_CloseTweenScaleItem.ResetToBeginning();
		}
		else
		{
			this.CloseSignItemUI();
		}
	}

	public void CloseSignItemUI()
	{
	}

	/// <summary>
	/// Same reset-then-open sequence for the receive popup. The close scale tween is the second
	/// TweenScale found in InitSignReceiveItemUIPanel, so ReceiveItem needs two of them.
	/// </summary>
	public void OnClickZhanShuFlagReceiveItem()
	{
		if (this.m_CloseTweenAlpReceiveItem != null)
		{
			this.m_CloseTweenAlpReceiveItem.ResetToBeginning();
			this.m_CloseTweenAlpReceiveItem.enabled = false;
			this.m_CloseTweenScaleReceiveItem.ResetToBeginning();
			this.m_CloseTweenScaleReceiveItem.enabled = false;
		}
		if (this.m_OpenTweenScaleReceiveItem != null)
		{
			this.m_OpenTweenScaleReceiveItem.enabled = true;
			this.m_OpenTweenScaleReceiveItem.ResetToBeginning();
		}
	}

	/// <summary>
	/// Starts the close tweens; the alpha tween's finish callback then calls
	/// CloseSignReceiveItemUI. Without an alpha tween, the popup closes immediately instead.
	/// </summary>
	public void OnClickCloseReceiveItem(GameObject m_Button)
	{
		if (this.m_CloseTweenAlpReceiveItem != null)
		{
			this.m_CloseTweenAlpReceiveItem.enabled = true;
			this.m_CloseTweenAlpReceiveItem.ResetToBeginning();
			this.m_CloseTweenScaleReceiveItem.enabled = true;
			this.m_CloseTweenScaleReceiveItem.ResetToBeginning();
		}
		else
		{
			this.CloseSignReceiveItemUI();
		}
	}

	/// <summary>
	/// Sends the 120 message and hides the popup. A pending change redraws only today's slot, and
	/// since change is still true during that call, only the overlay and background of that slot
	/// are updated.
	/// </summary>
	public void CloseSignReceiveItemUI()
	{
		MessageSendManager.Instance().Send120Proto();
		this.ReceiveItem.SetActive(false);
		if (SignUIData.Instance().change)
		{
			this.UpdateSignButton(SignUIData.Instance().days);
			SignUIData.Instance().change = false;
		}
	}

	/// <summary>
	/// Maps the server state 0, 1 or 2 to one of the one-shot flags and ignores other values.
	/// Nothing clears the other flags here, so several can be pending at once; SetSignState then
	/// applies them in the order NoSign, Sign, AllSign, and AllSign's label wins.
	/// </summary>
	public static void GetSignState(int state)
	{
		if (state == 0)
		{
			SignUI.NoSign = true;
		}
		else if (state == 1)
		{
			SignUI.Sign = true;
		}
		else if (state == 2)
		{
			SignUI.AllSign = true;
		}
	}

	private void SetSignState()
	{
		if (SignUI.NoSign)
		{
			this.mSignLable.GetComponent<UILabel>().text = TextIndex.SIGNUI_913_0;
			ActivityManageUI.ChangeButtonState(this.mSignButton, "buttonYellow");
			this.mSignButton.GetComponent<BoxCollider2D>().enabled = true;
			SignUI.NoSign = false;
		}
		if (SignUI.Sign)
		{
			SignUI.Sign = false;
			SignUIData.Instance().id = SignUIData.Instance().days + 1;
			// (id - 1 + 1) equals id, so this reads the next day's entry. The label and collider
			// change only when that entry's days field equals id and it carries a VIP requirement.
			int key = (SignUIData.Instance().id - 1 + 1) * 10000 + SignUIData.Instance().month;
			sign_config sign_config = (sign_config)DataManager.s_sign_config[key];
			if (SignUIData.Instance().id == sign_config.days && sign_config.vipLevel != 0)
			{
				this.mSignLable.GetComponent<UILabel>().text = "V" + sign_config.vipLevel + TextIndex.SIGNUI_928_0;
				this.mSignButton.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
		if (SignUI.AllSign)
		{
			this.mSignLable.GetComponent<UILabel>().text = TextIndex.SIGNUI_935_0;
			ActivityManageUI.ChangeButtonState(this.mSignButton, "button_hui");
			this.mSignButton.GetComponent<BoxCollider2D>().enabled = false;
			SignUI.AllSign = false;
		}
	}

	/// <summary>
	/// Restores the y of the panel position and of the clip offset together; changing only one of
	/// them would shift the visible content inside the clip area.
	/// </summary>
	private void ResetPosition()
	{
		this.ScrollView.transform.localPosition = new Vector3(this.ScrollView.transform.localPosition.x, this.ScrollPanelY, 0f);
		this.ScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(this.ScrollView.GetComponent<UIPanel>().clipOffset.x, this.ScrollPanelClipY);
	}

	/// <summary>
	/// Sets the period label and title. Version 6 or later shows the first of the start month
	/// through the start date. Older servers use a 30-day window (start plus 29 days), moved
	/// forward by DataCompare until it reaches the current time.
	/// </summary>
	private void SignData(long ServerStartData)
	{
		this.dtStart = new DateTime(1970, 1, 1, 0, 0, 0, 0);
		this.dtStart = this.dtStart.AddMilliseconds((double)ServerStartData);
		this.dtStart = this.dtStart.ToLocalTime();
		if (GameManager.s_ServerCodeVersion >= 6)
		{
			DateTime dateTime = this.dtStart.ToLocalTime();
			string text = UtilTools.GetYearDayTime(dateTime.Year, this.dtStart.ToLocalTime().Month, this.dtStart.ToLocalTime().Day);
			DateTime dateTime2 = this.dtStart.ToLocalTime();
			string text2 = UtilTools.GetYearDayTime(dateTime2.Year, this.dtStart.ToLocalTime().Month, 1);
			this.TimeLable.GetComponent<UILabel>().text = text2 + "-" + text;
		}
		else
		{
			this.dtEnd = this.dtStart.AddDays(29.0);
			this.dtNow = DateTime.Now;
			this.DataCompare();
			DateTime dateTime = this.dtStart.ToLocalTime();
			string text = UtilTools.GetYearDayTime(dateTime.Year, this.dtStart.ToLocalTime().Month, this.dtStart.ToLocalTime().Day);
			DateTime dateTime2 = this.dtEnd.ToLocalTime();
			string text2 = UtilTools.GetYearDayTime(dateTime2.Year, this.dtEnd.ToLocalTime().Month, this.dtEnd.ToLocalTime().Day);
			this.TimeLable.GetComponent<UILabel>().text = text + "-" + text2;
		}
		this.TitleLabel.GetComponent<UILabel>().text = SignUIData.Instance().mDatas.title;
	}

	/// <summary>
	/// Moves the window ahead in 30-day steps until its end is no earlier than now. Example: start
	/// Jan 1 with now Feb 15: Jan 1 to Jan 30 has ended, so the window becomes Jan 31 to Mar 1.
	/// Each step recurses one level deeper.
	/// </summary>
	private void DataCompare()
	{
		if (DateTime.Compare(this.dtEnd, this.dtNow) < 0)
		{
			this.dtStart = this.dtEnd.AddDays(1.0);
			this.dtEnd = this.dtStart.AddDays(29.0);
			this.DataCompare();
		}
	}

	private void SignFinish()
	{
		if (this.m_RewardsGoods.Count == 0)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.SIGNUI_912_0, Color.green, 1f, null);
		}
	}

	/// <summary>
	/// Builds the cumulative sign-in reward panel. Award[0] must exist, and each tier's rewards
	/// must hold at least six entries: slots 0-2 are attributes (id = type) and slots 3-5 are goods
	/// ids. Attribute slots with num 0 and goods ids without a record are skipped.
	/// </summary>
	private void UpdateAwardData()
	{
		this.goodsItems.Clear();
		this.attriItems.Clear();
		int num = 0;
		// The package list is cleared before this tier's entries are passed to GetData, so entries
		// from an earlier refresh do not remain.
		ActivityPackageManager.Instance.DList.Clear();
		SignUIData.AwardItem[] rewards = SignUIData.Instance().Award[0].rewards;
		for (int i = 0; i < SignUIData.Instance().Award.Length; i++)
		{
			// Tier choice: once the last tier's threshold is at or below TotalReceiveAwardDays,
			// the last tier stays selected; otherwise the first tier whose threshold is above it
			// is chosen. Example: thresholds 7, 15, 25 and 7 days received pick 15; 25 received
			// picks 25.
			if (SignUIData.Instance().Award[SignUIData.Instance().Award.Length - 1].signTotalDays <= SignUIData.Instance().TotalReceiveAwardDays)
			{
				rewards = SignUIData.Instance().Award[SignUIData.Instance().Award.Length - 1].rewards;
				num = SignUIData.Instance().Award[SignUIData.Instance().Award.Length - 1].signTotalDays;
			}
			else if (SignUIData.Instance().Award[i].signTotalDays > SignUIData.Instance().TotalReceiveAwardDays)
			{
				rewards = SignUIData.Instance().Award[i].rewards;
				num = SignUIData.Instance().Award[i].signTotalDays;
				break;
			}
		}
		for (int j = 0; j < 3; j++)
		{
			if (rewards[j].num > 0)
			{
				AttriTypeValueItem attriTypeValueItem = new AttriTypeValueItem();
				attriTypeValueItem.attriType = rewards[j].id;
				attriTypeValueItem.attriValue = rewards[j].num;
				this.attriItems.Add(attriTypeValueItem);
				ActivityPackageManager.Instance.GetData(UtilTools.GetPriceIconByType(rewards[j].id), rewards[j].num, UtilTools.GetPriceTip(rewards[j].id), UtilTools.GetPriceTip(rewards[j].id) + TextIndex.ACTIVITYPACKAGEMANAGER_61_0, UtilTools.GetHeadPriceByCount(rewards[j].id, rewards[j].num), 0, -1, 0);
			}
		}
		for (int k = 0; k < 3; k++)
		{
			goods_base goodsFromID = DataManager.Instance().GetGoodsFromID(rewards[k + 3].id);
			if (goodsFromID != null)
			{
				GoodsItem goodsItem = new GoodsItem();
				goodsItem.goodsId = rewards[k + 3].id;
				goodsItem.num = rewards[k + 3].num;
				this.goodsItems.Add(goodsItem);
				ActivityPackageManager.Instance.GetData(goodsFromID.imageId.ToString(), rewards[k + 3].num, goodsFromID.name, goodsFromID.desc, UtilTools.GetItemBGByQulity(goodsFromID.qualityType, goodsFromID.goodsType), goodsFromID.qualityType, (int)goodsFromID.goodsType, 0);
			}
		}
		PackageManager.Instance.InitPackageDatas(this.mPackages);
		// The condition reads current/required, for example "12/15"; the claim button is enabled
		// only when the current total reaches the chosen tier's threshold.
		this.mCondLable.text = SignUIData.Instance().CurrentTotalDays + "/" + num;
		if (SignUIData.Instance().CurrentTotalDays >= num)
		{
			this.mGetReward.GetComponent<BoxCollider2D>().enabled = true;
			ActivityManageUI.ChangeButtonState(this.mGetReward, "buttonYellow");
		}
		else
		{
			this.mGetReward.GetComponent<BoxCollider2D>().enabled = false;
			ActivityManageUI.ChangeButtonState(this.mGetReward, "button_hui");
		}
	}

	private void OnClickGetReward(GameObject button)
	{
		MessageSendManager.Instance().Send122Proto();
	}

	/// <summary>
	/// Static entry point for showing the cumulative reward; it does nothing until Awake has stored
	/// an instance.
	/// </summary>
	public static void OpenRewardUI()
	{
		if (SignUI.current != null)
		{
			SignUI.current.GetRewardUI();
		}
	}

	/// <summary>
	/// Shows the tier rewards cached by the last UpdateAwardData with no close callback, then sends
	/// the 120 message.
	/// </summary>
	private void GetRewardUI()
	{
		GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(this.goodsItems, this.attriItems, null, true);
		MessageSendManager.Instance().Send120Proto();
	}
}
