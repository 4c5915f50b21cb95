/*
 * Caches the latest guild donation and technology responses in one lazily created shared instance,
 * and raises flags inherited from Flagable that SciencePanel.Update polls each frame. The 950
 * response raises flag 1, and the 951 and 953 responses both raise flag 4. The 952 response first
 * patches the cached 950 and 951 data in place, then raises flag 16.
 */
using UnityEngine;
using guilddonate;

public class ScienceUIData : Flagable
{
    private static ScienceUIData _instance = null;

    public C0950_GuildDonatePanelRespMessage m_950Data = null;
    public C0951_GuildTechnologyInfoRespMessage m_951Data = null;
    public C0952_GuildDonateDoRespMessage m_952Data = null;
    public C0953_GuildDonateConsumeRespMessage m_953Data = null;

    /// <summary>
    /// Creates the shared instance on the first call and returns that same object on every later
    /// call.
    /// </summary>
    public static ScienceUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new ScienceUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(ScienceUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    public void OnMessage950(C0950_GuildDonatePanelRespMessage info)
    {
        m_950Data = info;
        SetFlag(1, 0);
    }

    public void OnMessage951(C0951_GuildTechnologyInfoRespMessage info)
    {
        m_951Data = info;
        SetFlag(4, 0);
    }

    /// <summary>
    /// Copies the updated technology item into the cached 950 and 951 responses, so later redraws
    /// read the new level and experience without a new request. When 950 data exists, its count
    /// item is replaced whether or not the ids match.
    /// </summary>
    public void OnMessage952(C0952_GuildDonateDoRespMessage info)
    {
        m_952Data = info;
        if (m_950Data != null)
        {
            if (m_950Data.guildLevelTeach.id == info.technologyInfo.id)
            {
                m_950Data.guildLevelTeach = info.technologyInfo;
            }

            m_950Data.countItem = info.countItem;
        }

        if (m_951Data != null)
        {
            // Only the first entry with a matching id is replaced.
            for(int i = 0 ; i < m_951Data.technologyList.Count ; i ++)
            {
                if (m_951Data.technologyList[i].id == info.technologyInfo.id)
                {
                    m_951Data.technologyList[i] = info.technologyInfo;
                    break;
                }
            }
        }

        SetFlag(16, 0);
    }

    public void OnMessage953(C0953_GuildDonateConsumeRespMessage info)
    {
        m_953Data = info;
        SetFlag(4, 0);
    }
}
