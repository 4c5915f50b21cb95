/*
 * Saves and restores lineup selections in PlayerPrefs, one string per lineup type. The key is the
 * role ID followed by that type's name from LevelSelectDataManager.m_LineUpPrefsNameData. Because
 * keys start with the role ID, calls must come after HeroData.s_heroData.m_RoleID is set;
 * otherwise different roles share entries.
 */
using System;
using UnityEngine;

public class PlayerPrefsDataManager
{
    private static PlayerPrefsDataManager _instance;
    
    public static PlayerPrefsDataManager Instance()
    {
        if (PlayerPrefsDataManager._instance == null)
        {
            PlayerPrefsDataManager._instance = Activator.CreateInstance<PlayerPrefsDataManager>();
            if (PlayerPrefsDataManager._instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(PlayerPrefsDataManager) + " as singleton!");
            }
        }
        return PlayerPrefsDataManager._instance;
    }

    /// <summary>
    /// Writes slots 0 to 5 of the lineup joined by '/', for example 101/0/0/205/0/0. If the type
    /// index is past the end of the name table, it logs instead of writing. The hero trial type
    /// also stores HeroTrialUIData.s_BattleRace under the role ID plus raceset, and Save flushes
    /// everything at the end.
    /// </summary>
    public void PlayerPrefsDataWrite(LINEUPTYPE m_SelectLineupType)
    {
        int _lineUpDataCount = LevelSelectDataManager.m_LineUpPrefsNameData.Length;
        int _type = (int)m_SelectLineupType;
        if (_type < _lineUpDataCount)
        {
            PlayerPrefs.SetString(HeroData.s_heroData.m_RoleID + LevelSelectDataManager.m_LineUpPrefsNameData[_type], LevelSelectDataManager.m_LineUpData[_type][0] + "/" + LevelSelectDataManager.m_LineUpData[_type][1]
                + "/" + LevelSelectDataManager.m_LineUpData[_type][2] + "/" + LevelSelectDataManager.m_LineUpData[_type][3] + "/" + LevelSelectDataManager.m_LineUpData[_type][4] + "/" + LevelSelectDataManager.m_LineUpData[_type][5]);
        }
        else
        {
            Debug.Log(" PlayerPrefsDataWrite ERROR = " + (int)m_SelectLineupType);
        }
        if (m_SelectLineupType == LINEUPTYPE.HERO_TRAIL)
        {
            PlayerPrefs.SetInt(HeroData.s_heroData.m_RoleID + "raceset", HeroTrialUIData.s_BattleRace);
        }
        PlayerPrefs.Save();
    }

    public void PlayerPrefsDataRead(LINEUPTYPE m_SelectLineupType)
    {
        int _type = (int)m_SelectLineupType;
        int _lineUpDataCount = LevelSelectDataManager.m_LineUpData[_type].Length;
        // A missing key yields an empty string, which splits into one element, so the count check
        // fails and the lineup in memory stays unchanged. Stored data is applied only when its
        // piece count matches the array length, which matches a saved write only for arrays with
        // six slots.
        string[] _equipItem = PlayerPrefs.GetString(HeroData.s_heroData.m_RoleID + LevelSelectDataManager.m_LineUpPrefsNameData[_type]).Split('/');
        if (_lineUpDataCount == _equipItem.Length)
        {
            for (int i = 0; i < _lineUpDataCount; i++)
            {
                LevelSelectDataManager.m_LineUpData[_type][i] = int.Parse(_equipItem[i]);
            }
        }
        if (m_SelectLineupType == LINEUPTYPE.HERO_TRAIL)
        {
            // GetInt returns 0 when this key was never saved.
            HeroTrialUIData.s_BattleRace = PlayerPrefs.GetInt(HeroData.s_heroData.m_RoleID + "raceset");
        }
    }

    /// <summary>
    /// Restores the five lineup types in a fixed order, each read separate from the others.
    /// </summary>
    public void PlayerPrefsDataReadAll()
    {
        PlayerPrefsDataRead(LINEUPTYPE.ATTACK0);
        PlayerPrefsDataRead(LINEUPTYPE.ATTACK1);
        PlayerPrefsDataRead(LINEUPTYPE.ATTACK2);
        PlayerPrefsDataRead(LINEUPTYPE.TBC);
        PlayerPrefsDataRead(LINEUPTYPE.HERO_TRAIL);
    }
}
