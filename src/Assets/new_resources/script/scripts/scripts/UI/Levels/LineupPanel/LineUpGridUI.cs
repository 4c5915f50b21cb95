/*
 * Drives one lineup slot. On first enable it finds its three marker children, and each frame it
 * picks which marker to show from the slot's occupant and the level limits. A click either reports
 * the level that opens the slot, toggles the slot's lock, or removes the hero placed there.
 * m_Index is set by LineUpUIData.InitLineUpHeroPosition and indexes LineupPanelHeroData.
 */
using System;
using UnityEngine;

public class LineUpGridUI : MonoBehaviour
{
	public int m_Index;

	public bool m_Lock;

	public GameObject m_Gezi;

	public GameObject m_GeziKong;

	public GameObject m_GeziSuo;

	private void OnEnable()
	{
		if (this.m_Gezi == null)
		{
			this.Init();
		}
	}

	private void Init()
	{
		this.m_Gezi = base.transform.FindChild("gezi").gameObject;
		this.m_GeziKong = base.transform.FindChild("gezikong").gameObject;
		this.m_GeziSuo = base.transform.FindChild("gezisuo").gameObject;
	}

	/// <summary>
	/// Markers show when the slot is empty, has no registered model, or its model has m_bIn or
	/// m_bOut set; they hide only under a settled hero.
	/// </summary>
	private void Update()
	{
		LevelSelectData levelSelectData = LevelSelectDataManager.LineupPanelHeroData[this.m_Index];
		if (levelSelectData != null)
		{
			LineUpHeroUI heroLining = LineUpUIData.GetHeroLining(levelSelectData);
			if (heroLining == null)
			{
				this.ShowGird();
			}
			else if (heroLining.m_bIn || heroLining.m_bOut)
			{
				this.ShowGird();
			}
			else
			{
				this.HideGrid();
			}
		}
		else
		{
			this.ShowGird();
		}
	}

	/// <summary>
	/// A slot outside battlePlace (1-based) shows the lock marker and resets m_Lock. Otherwise a
	/// locked slot shows the lock, an unlocked slot below index 3 shows gezi, and higher unlocked
	/// slots show gezikong.
	/// </summary>
	private void ShowGird()
	{
		if (DataManager.s_role_levelup.ContainsKey(HeroData.s_heroData.m_Level))
		{
			role_levelup role_levelup = HeroData.s_heroData.m_RoleLevelUp;
			if (!role_levelup.battlePlace.Contains(this.m_Index + 1))
			{
				this.m_Lock = false;
				this.m_Gezi.SetActive(false);
				this.m_GeziKong.SetActive(false);
				this.m_GeziSuo.SetActive(true);
				return;
			}
		}
		if (this.m_Lock)
		{
			this.m_Gezi.SetActive(false);
			this.m_GeziKong.SetActive(false);
			this.m_GeziSuo.SetActive(true);
		}
		else if (this.m_Index < 3)
		{
			this.m_Gezi.SetActive(true);
			this.m_GeziKong.SetActive(false);
			this.m_GeziSuo.SetActive(false);
		}
		else
		{
			this.m_Gezi.SetActive(false);
			this.m_GeziKong.SetActive(true);
			this.m_GeziSuo.SetActive(false);
		}
	}

	private void HideGrid()
	{
		this.m_Gezi.SetActive(false);
		this.m_GeziKong.SetActive(false);
		this.m_GeziSuo.SetActive(false);
	}

	public void OnClick()
	{
		LevelUIData.Instance().s_LevelUI.StartMoveLineUpCamera();
		LevelSelectData levelSelectData = LevelSelectDataManager.LineupPanelHeroData[this.m_Index];
		if (levelSelectData == null)
		{
			if (DataManager.s_role_levelup.ContainsKey(HeroData.s_heroData.m_Level))
			{
				role_levelup role_levelup = HeroData.s_heroData.m_RoleLevelUp;
				if (!role_levelup.battlePlace.Contains(this.m_Index + 1))
				{
					// Steps up one level at a time to the first role_levelup whose battlePlace
					// contains this slot, then puts that level into the message. For example, at
					// level 10 with the slot opening at 12, the message reports 12.
					int num = 0;
					do
					{
						num++;
						role_levelup = (role_levelup)DataManager.s_role_levelup[HeroData.s_heroData.m_Level + num];
					}
					while (!role_levelup.battlePlace.Contains(this.m_Index + 1));
					string msg = TextIndex.HEROUI_653_0.Replace("5", (HeroData.s_heroData.m_Level + num).ToString());
					PopMsgData.Instance().ShowPopMsg(msg, null, 1f);
					return;
				}
			}
			// Clicking an empty open slot toggles m_Lock, which AddLineUpHero checks when it
			// chooses a slot.
			this.m_Lock = !this.m_Lock;
		}
		else
		{
			LineUpHeroUI heroLining = LineUpUIData.GetHeroLining(levelSelectData);
			// Clicking an occupied slot removes its hero unless the hero's model has m_bIn or
			// m_bOut set.
			if (!LineUpUIData.CheckHeroLining(levelSelectData))
			{
				LineUpUIData.RemoveLineUpHero(levelSelectData);
			}
		}
	}
}
