/*
 * Shows the current arena score and a list of score reward rows, and reacts to three ArenaUIData
 * flags polled in Update. Each flag is cleared before its handler runs, so one setting causes one
 * Refresh, RefreshChange or Reposition. Refresh binds data to the existing rows and loads extra
 * rows when there are more data entries than rows, RefreshChange grays claimed entries, and
 * Reposition sorts and stacks the rows. The Get button sends a request, and Close deactivates the
 * object.
 */
using UnityEngine;
using System.Collections.Generic; 

public class ArenaScoreUI : MonoBehaviour {

	private UILabel m_CurScore;
	private UILabel m_Tip;
	private GameObject m_Btn;
	private GameObject m_Close;
	public UIScrollView m_PanelView;
	public UITable m_PanelGrid;
	public List<ArenaScoreItemUI> m_Items = new List<ArenaScoreItemUI>();
	void Awake()
	{
		Transform center = transform.FindChild("Center");
		m_CurScore = center.FindChild("Score").GetComponent<UILabel>();
		m_Close =  center.FindChild("Close").gameObject;
		m_PanelView = center.FindChild("Contents").GetComponent<UIScrollView>();
		m_PanelGrid = m_PanelView.transform.FindChild("Table").GetComponent<UITable>();
		// The tip label and the Get button come from the row named 1000 inside the table.
		m_Tip = m_PanelGrid.transform.FindChild("1000/Tips").GetComponent<UILabel>();
		m_Btn = m_PanelGrid.transform.FindChild("1000/Get").gameObject;
		UIEventListener.Get(m_Close).onClick = OnClose;
		UIEventListener.Get(m_Btn).onClick = OnGet;
	}

	void Update()
	{
		if(ArenaUIData.Instance().CheckFlag(33554432, 0))
		{
			ArenaUIData.Instance().ClearFlag(33554432, 0);
			Refresh();
		}
		if(ArenaUIData.Instance().CheckFlag(67108864, 0))
		{
			ArenaUIData.Instance().ClearFlag(67108864, 0);
			RefreshChange();
		}
		if(ArenaUIData.Instance().CheckFlag(134217728, 0))
		{
			ArenaUIData.Instance().ClearFlag(134217728, 0);
			Reposition();
		}
	}

	void Reposition()
	{
		m_Items.Sort(new ArenaScoreItemUIComparer());
		int layout = 1;
		foreach (ArenaScoreItemUI item in m_Items)
		{
			// Layout starts at 1, so the first row sits at y -123.9 and each following row 92.6
			// lower.
			item.transform.localPosition = new Vector3(-215.45f,-31.3f - 92.6f*layout,0);
			layout++;
		}
	}

	void Refresh()
	{
		m_Tip.text = ArenaUIData.s_ArenaScoreTip;
		m_CurScore.text = ArenaUIData.s_AreanScoreCur.ToString();

		int i = 0;
		for (i = 0; i < m_Items.Count; i++)
		{
			ArenaScoreItemUI item = m_Items[i];
			if(i < ArenaUIData.s_ArenaScoreInfoList.Count)
			{
				item.gameObject.SetActive(true);
				ArenaScoreInfoItem info = ArenaUIData.s_ArenaScoreInfoList[i];
				item.SetItemInfo(info);
			}
			else
				item.gameObject.SetActive(false);
		}
		// Here i equals m_Items.Count, so one row is loaded for each extra entry; 3 rows and 5
		// entries load two.
		for(int j = i;j<ArenaUIData.s_ArenaScoreInfoList.Count;j++)
			ResManager.Instance().LoadArenaScoreItemUI(TextManager.GetUIDataPath("UI/UIData/UI_ArenaScoreItemUI"));
		
		m_PanelView.ResetPosition();
		m_PanelView.InvalidateBounds();
	}

	void RefreshChange()
	{
		foreach(int change in ArenaUIData.s_ArenaChangeScores)
		{
			// Rows are named 1000 plus their score, so a change of 50 looks up row "1050"; rows
			// not found are skipped.
			Transform item = m_PanelGrid.transform.FindChild((1000+change).ToString());
			if(item != null)
			{
				ArenaScoreItemUI score = item.GetComponent<ArenaScoreItemUI>();
				if(score.m_Tip != null)
				{
					score.m_Tip.text  = TextIndex.POWERPACKAGE_59_0;
					score.m_Tip.color = ArenaScoreItemUI.s_GrayColor;
				}
			}
		}
		// The data entries whose score changed also get State 2, in addition to their row tips
		// being grayed.
		for(int i=0;i< ArenaUIData.s_ArenaScoreInfoList.Count;i++)
		{
			if(ArenaUIData.s_ArenaScoreInfoList[i]!=null && ArenaUIData.s_ArenaChangeScores.Contains(ArenaUIData.s_ArenaScoreInfoList[i].Score))
				ArenaUIData.s_ArenaScoreInfoList[i].State = 2;
		}
	}

	void OnClose(GameObject pObj)
	{
		gameObject.SetActive(false);
	}

	void OnGet(GameObject pObj)
	{
		MessageSendManager.Instance().Send565Proto();
	}
}
