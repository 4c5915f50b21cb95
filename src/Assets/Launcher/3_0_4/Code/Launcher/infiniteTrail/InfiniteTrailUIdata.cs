/*
 * Holds the endless-trial screen's state in static fields and reacts to two server responses.
 * RefreshInfiniteTrailInfo stores the level and reset counters and sets flags. It then either
 * requests the UI prefab load or reactivates the root it already holds. NotifyInfiniteTrailUILoad
 * takes a loaded root, parents it under the level UI and attaches InfiniteTrailUI.
 * ResetInfiniteTrail updates only the current level and the remaining resets, and
 * WriteDataToInfiniteTrail fills s_TmpTrialBattle one column at a time.
 */
using UnityEngine;
using System.Collections.Generic;


public class InfiniteTrailUIdata : Flagable
{
	public const int WAIT = (int)InfiniteTrailEnum.UIMASK_BEGIN_ATTACK;

	public enum Flag : uint
	{
		Flag_Active = (uint)InfiniteTrailEnum.UIMASK_REFRESH,
		Flag_EnterFormationSelectPadIndex = (uint)InfiniteTrailEnum.UIMASK_ShowCover,
		Flag_EnterFormationSelectPadIndex_DiWeiFinish = (uint)InfiniteTrailEnum.UIMASK_HideCover,
	}

	public static battle_info s_SelectBattle;
	public static InfiniteTrailInfo s_TmpTrialBattle;
	
	public static InfiniteTrailUIdata _instance = null;
	public static InfiniteTrailUI s_InfiniteTrailUI = null;
	public static GameObject s_InfiniteTrailUIRoot = null;
	public static List<InfiniteTrailInfo> s_TrialBattles = new List<InfiniteTrailInfo>();
	
	public static int s_MaxLevel = 0;
	public static int s_CurLevel = 0;
	public static int s_ResetTime = 0;
	public static int s_ResetLevel = 0;
	
	public static bool IsBattleOpen(int battleID)
	{
		
		return false;
	}
	
	/// <summary>
	/// Creates the shared instance lazily on the first call; every later call returns that same
	/// object.
	/// </summary>
	public static InfiniteTrailUIdata Instance() {
		if(_instance == null)
		{
			_instance = new InfiniteTrailUIdata();
			if(_instance == null)
				Debug.LogError("Failed to create the instance of " + typeof(InfiniteTrailUIdata) + " as singleton!");
		}
		return _instance;
	}
	
	public static void NotifyInfiniteTrailUILoad(GameObject pObj)
    {
        s_InfiniteTrailUIRoot = pObj;

        GameObject main = UIManager.Instance().GetUIObject(GAMEUI.UI_LEVEL);

        // The root is reparented under the level UI object before InitGameObject runs; GetUIObject
        // must return an object here, or reading main.transform throws.
        pObj.transform.parent = main.transform;
        UtilTools.InitGameObject(pObj);
		
		pObj.AddComponent<InfiniteTrailUI>();
		s_InfiniteTrailUI = pObj.GetComponent<InfiniteTrailUI>();
    }
	
	/// <summary>
	/// Maps a column index to one field of s_TmpTrialBattle and always takes the integer value
	/// m_Init. mLineIndex, m_Type, m_String and m_Float are not read, and an index outside 0 to 11
	/// changes nothing. s_TmpTrialBattle must already be assigned before the first call.
	/// </summary>
	public void WriteDataToInfiniteTrail(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
	{
		switch(m_Index)
		{
		case 0:
			s_TmpTrialBattle.m_Index						=	m_Init;
			break;
		case 1:
			s_TmpTrialBattle.m_BattleID						=	m_Init;
			break;
		case 2:
			s_TmpTrialBattle.m_RecomBattleScore				=	m_Init;
			break;
		case 3:
			s_TmpTrialBattle.m_AddAttriType1				=	m_Init;
			break;
		case 4:
			s_TmpTrialBattle.m_AddAttriValue1				=	m_Init;
			break;
		case 5:
			s_TmpTrialBattle.m_AddAttriType2				=	m_Init;
			break;
		case 6:
			s_TmpTrialBattle.m_AddAttriValue2				=	m_Init;
			break;
		case 7:
			s_TmpTrialBattle.m_AttriType					=	m_Init;
			break;
		case 8:
			s_TmpTrialBattle.m_AttriValue					=	m_Init;
			break;
		case 9:
			s_TmpTrialBattle.m_GoodsId						=	m_Init;
			break;
		case 10:
			s_TmpTrialBattle.m_GoodsNum						=	m_Init;
			break;
		case 11:
			s_TmpTrialBattle.m_Icon							=	m_Init;
			break;
		}
	}
	
    public void RefreshInfiniteTrailInfo(endless_trial.C1516_EndlessTrialPanelRespMessage pMsg) 
    {
        // Received levels are stored one higher, so curLevel 4 becomes s_CurLevel 5; the remaining
        // reset count is kept as received.
        s_MaxLevel = pMsg.maxLevel + 1;
        s_CurLevel = pMsg.curLevel + 1;
        s_ResetTime = pMsg.remResetTimes;
        s_ResetLevel = pMsg.resetLevel + 1;

		SetFlag(4,0);
		LevelUIData.Instance().SetFlag(4,1);
		ClearFlag(2, 0);
		
		// Only NotifyInfiniteTrailUILoad sets the root, so while it is null the prefab is
		// requested; once it is set, the same root is reused by activating it.
		if(s_InfiniteTrailUIRoot == null)
		{
			ResManager.Instance().LoadInfiniteTrailUI(TextManager.GetUIDataPath("UI/UIData/UI_InfiniteTrailUI"));
		}
		else
		{
			s_InfiniteTrailUIRoot.SetActive(true);
		}
    }
	
	public void ResetInfiniteTrail(endless_trial.C1517_EndlessTrialResetRespMessage pMsg) 
    {
        // Uses the same one-higher conversion as RefreshInfiniteTrailInfo; the max and reset
        // levels stay unchanged.
        s_CurLevel = pMsg.curLevel + 1;
        s_ResetTime = pMsg.remResetTimes;


		SetFlag(4,0);
    }
}
