/*
 * Fills the detail panel for the tech selected in BuildTechUIData and sends the upgrade request.
 * SetData reads mCurSelect and writes the tech's icon, level, texts and next-level costs into the
 * cached widgets, and BuildTechUI calls it on its flags 4 and 64. Enabling the panel raises flag 8
 * so BuildTechUI builds the role list, and closing it raises flag 16 so that list is hidden.
 * OnClickButton repeats the level checks before sending protocol 1701 with the tech ID.
 */
using UnityEngine;

public class BuildTechInfoUI : MonoBehaviour
{
	private UISprite mIcon;

	private UILabel mLevel;

	private UILabel mDes;

	private UILabel mCurInfo;

	private UILabel mNextInfo;

	private UILabel mName;

	private UILabel mName2;

	/// <summary>
	/// Need1 and Need2 show a level with two costs, and Need3 is used alone for a level with one
	/// cost.
	/// </summary>
	private BuildingNeed mNeed1;

	private BuildingNeed mNeed2;

	private BuildingNeed mNeed3;

	private UILabel mButtonLabel;

	private UISprite mButtonSprite;

	private UILabel mNeedMainBuild;

	private void Awake()
	{
		this.mName = base.transform.FindChild("Name").GetComponent<UILabel>();
		this.mName2 = base.transform.FindChild("Name2").GetComponent<UILabel>();
		this.mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
		this.mLevel = base.transform.FindChild("Level").GetComponent<UILabel>();
		this.mDes = base.transform.FindChild("Info").GetComponent<UILabel>();
		this.mCurInfo = base.transform.FindChild("Cur").GetComponent<UILabel>();
		this.mNextInfo = base.transform.FindChild("Next").GetComponent<UILabel>();
		this.mNeed1 = base.transform.FindChild("Need1").gameObject.AddComponent<BuildingNeed>();
		this.mNeed2 = base.transform.FindChild("Need2").gameObject.AddComponent<BuildingNeed>();
		this.mNeed3 = base.transform.FindChild("Need3").gameObject.AddComponent<BuildingNeed>();
		base.transform.FindChild("Close").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickClose);
		base.transform.FindChild("Button").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickButton);
		this.mButtonSprite = base.transform.FindChild("Button").GetComponent<UISprite>();
		this.mButtonLabel = base.transform.FindChild("Button/Cur").gameObject.GetComponent<UILabel>();
		this.mNeedMainBuild = base.transform.FindChild("NeedMainBuild").GetComponent<UILabel>();
	}

	private void OnEnable()
	{
		BuildTechUIData.Instance().SetFlag(8, 0);
	}

	private void OnClickClose(GameObject obj)
	{
		BuildTechUIData.Instance().SetFlag(16, 0);
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// Checks run in this order: tech not yet open at the current build level, next level needing a
	/// higher main building, tech already at MaxLevel. Each failed check shows a message and
	/// returns, so only a request that passes all three is sent.
	/// </summary>
	private void OnClickButton(GameObject obj)
	{
		BuildTechItemUI curSelect = BuildTechUIData.Instance().mCurSelect;
		if (curSelect.mData.OpenNeedLevel > BuildTechUIData.Instance().mCurBuildLevel)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.NEED_STUDY + UtilTools.GetLevelString2((int)curSelect.mData.OpenNeedLevel), null, 1f);
			return;
		}
		// Null when the next level has no data. The main-building check is then skipped and the
		// MaxLevel test decides.
		BuildTechLevelUpData levelUpData = curSelect.mData.GetLevelUpData((int)(curSelect.mCurLevel + 1));
		if (levelUpData != null && levelUpData.NeedMainBuild > TouchManager.sTouchManager.GetMainBuildingLevel())
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.BUILDLEVELUPUI_187_0 + UtilTools.GetLevelString2((int)levelUpData.NeedMainBuild), null, 1f);
			return;
		}
		if (curSelect.mCurLevel == curSelect.mData.MaxLevel)
		{
			PopMsgData.Instance().ShowPopMsg(TextIndex.STUDY_MAX, null, 1f);
			return;
		}
		MessageSendManager.Instance().SendProto1701((int)BuildTechUIData.Instance().mCurSelect.mData.ID);
	}

	public void SetData()
	{
		// SetData can be reached from BuildTechUI's flag-64 branch while this object has not been
		// activated, so Awake is called by hand.
		if (this.mIcon == null)
		{
			this.Awake();
		}
		BuildTechItemUI curSelect = BuildTechUIData.Instance().mCurSelect;
		this.mIcon.spriteName = curSelect.mData.ResID + string.Empty;
		// Current level in orange, followed by the max level in grey inside brackets, using NGUI
		// colour tags.
		this.mLevel.text = string.Concat(new string[]
		{
			"[FFA100]",
			UtilTools.GetLevelString((int)curSelect.mCurLevel),
			"[808080](",
			TextIndex.MAX,
			UtilTools.GetLevelString2((int)curSelect.mData.MaxLevel),
			")"
		});
		this.mDes.text = curSelect.mData.Info;
		this.mName.text = curSelect.mData.Name;
		this.mName2.text = curSelect.mData.Name;
		this.mCurInfo.text = TextIndex.CurLevel + curSelect.mData.GetInfoByLevel((int)curSelect.mCurLevel);
		BuildTechLevelUpData levelUpData = curSelect.mData.GetLevelUpData((int)(curSelect.mCurLevel + 1));
		if (levelUpData != null)
		{
			this.mNextInfo.text = TextIndex.NextLevel + levelUpData.Info;
			// With one cost, the non-zero value picks the type: attValue1 = 0 and attValue2 = 50
			// shows attType2 with 50 on Need3.
			int typeCount = levelUpData.GetTypeCount();
			if (typeCount == 0)
			{
				this.mNeed1.gameObject.SetActive(false);
				this.mNeed2.gameObject.SetActive(false);
			}
			else if (typeCount == 1)
			{
				this.mNeed2.gameObject.SetActive(false);
				this.mNeed1.gameObject.SetActive(false);
				this.mNeed3.gameObject.SetActive(true);
				if (levelUpData.attValue1 > 0)
				{
					this.mNeed3.SetSprite((int)levelUpData.attType1, (int)levelUpData.attValue1);
				}
				else
				{
					this.mNeed3.SetSprite((int)levelUpData.attType2, (int)levelUpData.attValue2);
				}
			}
			else
			{
				this.mNeed1.gameObject.SetActive(true);
				this.mNeed2.gameObject.SetActive(true);
				this.mNeed3.gameObject.SetActive(false);
				this.mNeed1.SetSprite((int)levelUpData.attType1, (int)levelUpData.attValue1);
				this.mNeed2.SetSprite((int)levelUpData.attType2, (int)levelUpData.attValue2);
			}
			// Compared with the live level of building 1078 rather than mCurBuildLevel. When it is
			// too low, the button turns grey and the required level is shown.
			if (levelUpData.NeedMainBuild > TouchManager.GetBuilding(1078).mCurLevel)
			{
				this.mButtonLabel.text = TextIndex.STUDY;
				this.mButtonSprite.spriteName = "button_hui";
				this.mNeedMainBuild.text = string.Concat(new object[]
				{
					TextIndex.BUILDLEVELUPUI_187_1,
					levelUpData.NeedMainBuild
				});
				this.mNeedMainBuild.gameObject.SetActive(true);
			}
			else
			{
				this.mButtonLabel.text = TextIndex.STUDY;
				this.mButtonSprite.spriteName = "buttonYellow";
				this.mNeedMainBuild.gameObject.SetActive(false);
			}
			this.mNextInfo.gameObject.SetActive(true);
		}
		else
		{
			// No next-level data means the tech has no further level: costs and next info are
			// hidden and the button reads Max.
			this.mNeed1.gameObject.SetActive(false);
			this.mNeed2.gameObject.SetActive(false);
			this.mNeed3.gameObject.SetActive(false);
			this.mNextInfo.gameObject.SetActive(false);
			this.mButtonLabel.text = "Max";
			this.mButtonSprite.spriteName = "button_hui";
			this.mNeedMainBuild.gameObject.SetActive(false);
		}
		// Runs last, so while the tech is still locked it overrides the earlier button and cost
		// settings and keeps the next-level text visible.
		if (curSelect.mData.OpenNeedLevel > BuildTechUIData.Instance().mCurBuildLevel)
		{
			this.mNeed1.gameObject.SetActive(false);
			this.mNeed2.gameObject.SetActive(false);
			this.mNextInfo.gameObject.SetActive(true);
			this.mButtonLabel.text = TextIndex.STUDY;
			this.mButtonSprite.spriteName = "button_hui";
			this.mNeedMainBuild.gameObject.SetActive(false);
		}
	}
}
