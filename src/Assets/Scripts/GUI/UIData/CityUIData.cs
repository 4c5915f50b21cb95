/*
 * Finds the next level above the hero's current one that unlocks functions and stores its title,
 * descriptions, level and icon in static fields for a level-up tip, then sets one of two
 * MainUIData flags depending on whether such a level was found.
 */
using UnityEngine;

public class CityUIData : MonoBehaviour
{
    public static string m_Icon;
    public static string m_Title;
    public static string m_Des;
    public static string m_Des2;
    public static int m_level;
    public static bool hasTip;

    public static void GetLevelTip()
    {
        hasTip = false;
        int myLevel = HeroData.s_heroData.m_Level;
       
        // For a level 15 hero this reads entries 16 through 99 and stops at the first one with a
        // functions array.
        for (var i = myLevel; i < 99; i++)
        {
            role_levelup roleLevel = DataManager.s_role_levelup[i + 1] as role_levelup;
            if(roleLevel == null) continue;
            if (roleLevel.functions == null) continue; //没有开放的功能
            // Only the first three entries are read, and fields past the array's length keep their
            // earlier values.
            for (var j = 0; j < roleLevel.functions.Length; j++)
            {
                if (j == 0)
                {
                    m_Title = roleLevel.functions[0];
                }
                if (j == 1)
                {
                    m_Des = roleLevel.functions[1];
                }
                if (j == 2)
                {
                    m_Des2 = roleLevel.functions[2];
                }
            }
            m_level = roleLevel.level;
            m_Icon = roleLevel.icon;
            hasTip = true;
            break;
        }
        
        if (!hasTip)
        {
            MainUIData.Instance().SetFlag(32768,1);
        } else {
   
            MainUIData.Instance().SetFlag(16384,1);
        }
        
        
    }
}
