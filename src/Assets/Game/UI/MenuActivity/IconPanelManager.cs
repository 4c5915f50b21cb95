/*
 * Runs one reel column of the slot machine page. Awake loads an item prefab and creates one child
 * under Panel/Content for each entry in the shared AllResIconList. While
 * SlotMachingActivity.IsLuckDraw is set, Update scrolls the panel down by mRotationSpeed every
 * frame. After two seconds it checks the shared draw result to decide when to stop. The three
 * columns are told apart only by their GameObject names, Vertical1 to Vertical3, and they
 * coordinate through flags on SlotMachingDatasManager: column 2 stops only after column 1, column
 * 3 only after column 2, and column 3 ends the draw. InitInfo must run before each spin to reset
 * the timer and the speed.
 */
using System;
using UnityEngine;

public class IconPanelManager : MonoBehaviour
{
	private GameObject mPanel;

	private GameObject mContent;

	private GameObject Item;

	private float InitPanelY;

	private float InitPanelOffsetY;

	/// <summary>
	/// Pixels scrolled per frame during a spin. It is also the half-width of the stop window in
	/// RotationStopCondition.
	/// </summary>
	private int mInitRotationSpeed = 25;

	/// <summary>
	/// Current scroll speed. It stays 0 until InitInfo is called, and 0 means stopped, so Update
	/// recenters instead of scrolling.
	/// </summary>
	private int mRotationSpeed;

	/// <summary>
	/// Seconds since InitInfo. It only accumulates on objects named Vertical1 to Vertical3.
	/// </summary>
	private float time;

	private void Awake()
	{
		// The prefab must be loaded before IntanceItem, which instantiates it once per icon entry.
		this.Item = (ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_Item")) as GameObject);
		this.mPanel = base.transform.FindChild("Panel").gameObject;
		this.mContent = this.mPanel.transform.FindChild("Content").gameObject;
		this.IntanceItem();
		// Runs after the children exist so the wrap content can position them.
		this.mContent.GetComponent<NGUIWrapContent>().SortBasedOnScrollMovement();
		this.InitPanelY = this.mPanel.transform.localPosition.y;
		this.InitPanelOffsetY = this.mPanel.GetComponent<UIPanel>().clipOffset.y;
	}

	public void InitInfo()
	{
		this.time = 0f;
		this.mRotationSpeed = this.mInitRotationSpeed;
	}

	public void SetInfo()
	{
		this.ListDataSort();
		// Rebinds the existing children by index to the freshly reordered list. Children past the
		// end of the list keep their old data.
		if (this.mContent.transform.childCount != 0)
		{
			for (int i = 0; i < this.mContent.transform.childCount; i++)
			{
				Transform child = this.mContent.transform.GetChild(i);
				IconItem component = child.gameObject.GetComponent<IconItem>();
				if (component == null)
				{
					component = child.gameObject.AddComponent<IconItem>();
				}
				if (i < SlotMachingDatasManager.Instance().AllResIconList.Count)
				{
					component.SetInfo(SlotMachingDatasManager.Instance().AllResIconList[i]);
				}
			}
		}
	}

	private void Update()
	{
		if (SlotMachingActivity.IsLuckDraw)
		{
			// Moves an active SpringPanel's target down by the same amount, so the spring moves
			// along with the scroll.
			if (this.mPanel.GetComponent<SpringPanel>() != null)
			{
				SpringPanel component = this.mPanel.GetComponent<SpringPanel>();
				component.target = new Vector3(component.target.x, component.target.y - (float)this.mRotationSpeed, component.target.z);
			}
			this.UpdateTime();
			if (this.mRotationSpeed != 0)
			{
				this.RotationItem();
			}
			else
			{
				// Once stopped, the nearest child is snapped to the centre every frame for as long
				// as IsLuckDraw stays true. For columns 1 and 2 that lasts until column 3 clears
				// it.
				this.mContent.GetComponent<UICenterOnChild>().Recenter();
			}
		}
	}

	private void RotationItem()
	{
		// Moving the panel down and raising the clip offset by the same amount keeps the visible
		// window in place while the content scrolls. For example, at speed 25 a panel y of 0
		// becomes -25 and the offset y of 0 becomes 25.
		this.mPanel.transform.localPosition = new Vector3(this.mPanel.transform.localPosition.x, this.mPanel.transform.localPosition.y - (float)this.mRotationSpeed, this.mPanel.transform.localPosition.z);
		this.mPanel.GetComponent<UIPanel>().clipOffset = new Vector2(this.mPanel.GetComponent<UIPanel>().clipOffset.x, this.mPanel.GetComponent<UIPanel>().clipOffset.y + (float)this.mRotationSpeed);
	}

	private void UpdateTime()
	{
		// At most one name matches, so time advances once per frame. An object with any other name
		// never times out and never stops.
		for (int i = 1; i <= 3; i++)
		{
			if (base.gameObject.name == "Vertical" + i)
			{
				this.time += Time.deltaTime;
				if (this.time >= 2f)
				{
					// A result of 1 stops the column only after the winning icon data has arrived.
					// A result of 0 stops this column at once and shows the info message, and the
					// first column to reach this branch clears IsLuckDraw.
					if (SlotMachingDatasManager.Instance().IsGetResIcon && SlotMachingDatasManager.Instance().result == 1)
					{
						this.RotationStopCondition();
					}
					if (SlotMachingDatasManager.Instance().result == 0)
					{
						this.mRotationSpeed = 0;
						SlotMachingActivity.IsLuckDraw = false;
						SlotMachingDatasManager.Instance().IsGetResIcon = false;
						PopMsgData.Instance().ShowPopMsg(SlotMachingDatasManager.Instance().info, null, 1f);
					}
				}
			}
		}
	}

	private void IntanceItem()
	{
		this.ListDataSort();
		for (int i = 0; i < SlotMachingDatasManager.Instance().AllResIconList.Count; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(this.Item) as GameObject;
			gameObject.transform.parent = this.mContent.transform;
			// Children are named by their list index: "0", "1", and so on.
			gameObject.name = i.ToString();
			gameObject.transform.localScale = Vector3.one;
			IconItem iconItem = gameObject.gameObject.GetComponent<IconItem>();
			if (iconItem == null)
			{
				iconItem = gameObject.gameObject.AddComponent<IconItem>();
			}
			if (i < SlotMachingDatasManager.Instance().AllResIconList.Count)
			{
				iconItem.SetInfo(SlotMachingDatasManager.Instance().AllResIconList[i]);
			}
		}
	}

	private void RotationStopCondition()
	{
		// Looks for a child whose negated y lies within ±25 of the panel y and whose sprite and
		// ItemNum label match the server's winning icon and count. For example, with panel y -300,
		// a child at y 290 gives -290, which lies inside (-325, -275). The scroll steps by 25 and
		// the open window is 50 wide, so a passing child lands inside it at least once per pass.
		int childCount = this.mContent.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = this.mContent.transform.GetChild(i);
			UISprite component = child.GetComponent<UISprite>();
			UILabel component2 = child.FindChild("ItemNum").GetComponent<UILabel>();
			if (child.transform.localPosition.y * -1f < this.mPanel.transform.localPosition.y + (float)this.mInitRotationSpeed && child.transform.localPosition.y * -1f > this.mPanel.transform.localPosition.y - (float)this.mInitRotationSpeed && component.spriteName == SlotMachingDatasManager.Instance().resIcon.ToString() && component2.text == SlotMachingDatasManager.Instance().resIconNum.ToString())
			{
				if (base.gameObject.name == "Vertical1")
				{
					SlotMachingDatasManager.Instance().IsFirstColumnOver = true;
					this.mRotationSpeed = 0;
				}
				if (base.gameObject.name == "Vertical2" && SlotMachingDatasManager.Instance().IsFirstColumnOver)
				{
					SlotMachingDatasManager.Instance().IsSecondColumnOver = true;
					this.mRotationSpeed = 0;
				}
				// The last column finishes the draw. It clears the spin flags, marks the draw as
				// over, restarts the cooldown clock at SaveTime, and resets the column flags for
				// the next spin.
				if (base.gameObject.name == "Vertical3" && SlotMachingDatasManager.Instance().IsSecondColumnOver)
				{
					this.mRotationSpeed = 0;
					SlotMachingActivity.IsLuckDraw = false;
					SlotMachingDatasManager.Instance().IsGetResIcon = false;
					SlotMachingDatasManager.Instance().IsOver = true;
					SlotMachingActivity.IsUpdateInfo = false;
					SlotMachingActivity.s_UpdateInfo = true;
					SlotMachingDatasManager.Instance().IsUpdateRedPoint = true;
					SlotMachingDatasManager.Instance().SaveTime = DateTime.Now;
					SlotMachingDatasManager.Instance().IsFirstColumnOver = false;
					SlotMachingDatasManager.Instance().IsSecondColumnOver = false;
					SlotMachingDatasManager.Instance().IsClick = true;
				}
			}
		}
	}

	/// <summary>
	/// Reorders the shared AllResIconList in a different way for each column. Because the list is
	/// shared, each column's call changes the order that the others read. Each Add/Remove pair
	/// appends an entry to the tail and removes its first equal occurrence.
	/// </summary>
	private void ListDataSort()
	{
		if (base.gameObject.name == "Vertical1")
		{
			// In column 1, for every even key in the sorted IconSortList, each entry in turn is
			// sent to the tail.
			SlotMachingDatasManager.Instance().IconSortList.Sort();
			for (int i = 0; i < SlotMachingDatasManager.Instance().IconSortList.Count; i++)
			{
				for (int j = 0; j < SlotMachingDatasManager.Instance().AllResIconList.Count; j++)
				{
					if (SlotMachingDatasManager.Instance().IconSortList[i] % 2 == 0)
					{
						SlotMachingDatasManager.Instance().AllResIconList.Add(SlotMachingDatasManager.Instance().AllResIconList[j]);
						SlotMachingDatasManager.Instance().AllResIconList.Remove(SlotMachingDatasManager.Instance().AllResIconList[j]);
					}
				}
			}
		}
		if (base.gameObject.name == "Vertical2")
		{
			SlotMachingDatasManager.Instance().IconSortList.Sort();
			for (int k = 0; k < SlotMachingDatasManager.Instance().IconSortList.Count; k++)
			{
				for (int l = 0; l < SlotMachingDatasManager.Instance().AllResIconList.Count; l++)
				{
					// Keys are iconId + num, as built in OnMessage1320; for example, iconId 5 with
					// num 10 gives key 15. Matching entries move to the tail in ascending key
					// order.
					if (SlotMachingDatasManager.Instance().IconSortList[k] == SlotMachingDatasManager.Instance().AllResIconList[l].iconId + SlotMachingDatasManager.Instance().AllResIconList[l].num)
					{
						SlotMachingDatasManager.Instance().AllResIconList.Add(SlotMachingDatasManager.Instance().AllResIconList[l]);
						SlotMachingDatasManager.Instance().AllResIconList.Remove(SlotMachingDatasManager.Instance().AllResIconList[l]);
					}
				}
			}
		}
		if (base.gameObject.name == "Vertical3")
		{
			// Reverse flips whatever order IconSortList currently has. If it was sorted ascending
			// by another column's call, matches then move to the tail in descending key order.
			SlotMachingDatasManager.Instance().IconSortList.Reverse();
			for (int m = 0; m < SlotMachingDatasManager.Instance().IconSortList.Count; m++)
			{
				for (int n = 0; n < SlotMachingDatasManager.Instance().AllResIconList.Count; n++)
				{
					if (SlotMachingDatasManager.Instance().IconSortList[m] == SlotMachingDatasManager.Instance().AllResIconList[n].iconId + SlotMachingDatasManager.Instance().AllResIconList[n].num)
					{
						SlotMachingDatasManager.Instance().AllResIconList.Add(SlotMachingDatasManager.Instance().AllResIconList[n]);
						SlotMachingDatasManager.Instance().AllResIconList.Remove(SlotMachingDatasManager.Instance().AllResIconList[n]);
					}
				}
			}
		}
	}
}
