/*
 * Shared singleton state for the head UI: the chosen head, frame and name, text to explain a
 * locked entry, and the lists of head and frame entries. Each WriteDataTo method takes a column
 * index and a cell given as string, int and float, and stores the value for that index in a
 * DataManager record or list; any index the method does not handle is ignored. Init requests one
 * UI prefab per non-null icon and frame slot. The Notify methods take each loaded object with its
 * slot index, attach the entry component and raise flags on the singleton.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeadUIData : Flagable
{
    private static HeadUIData _instance;
    public const int CHANGEHEAD = (int)ConstDefineEnum.HeadUIData_Falg_HEADUIICON_INIT;
    public const int CHANGENAME = (int)ConstDefineEnum.HeadUIData_Falg_NameProto_INIT;
    public const int SENDREQUEST = (int)ConstDefineEnum.HeadUIData_Falg_GMPROTO_INIT;

    /// <summary>
    /// Icon ids the player owns. HeroHead.SetHead checks membership in this list, so it must be
    /// assigned before any head is refreshed.
    /// </summary>
    public List<int> HaveIcons;
    public int exit;
    public int HeadID = 1;
    public int BorderID = 50;
    public string HeroName = TextIndex.HEADUIDATA_21_0;
    public string BorderExplain = string.Empty;
    public string GuideString = string.Empty;
    public NList<HeroHead> HeadList = new NList<HeroHead>();
    public NList<HeroBorder> BorderList = new NList<HeroBorder>();

    /// <summary>
    /// HeroHead.OnClick sets this from the clicked sprite name; it is separate from HeadID.
    /// </summary>
    public int _headId = 1;

    /// <summary>
    /// Creates the instance on the first call, and every later call returns that same object.
    /// </summary>
    public static HeadUIData Instance()
    {
        if (_instance == null)
        {
            _instance = Activator.CreateInstance<HeadUIData>();
            if (_instance == null)
            {
                Debug.LogError((string)("Failed to create the instance of " + typeof(HeadUIData) + " as singleton!"));
            }
        }
        return _instance;
    }

    public void HeadUI_close()
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_HEADUI);
    }

    public void WriteDataToSystemSetupIcons(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        // The column index picks the field, and only the int value is stored. An index outside 0
        // to 7 leaves the record unchanged.
        int mode = m_Index;
        switch (mode)
        {
            case 0:
                DataManager.m_system_setup_icons.iconsId = m_Init;
                break;
            case 1:
                DataManager.m_system_setup_icons.icons = m_Init;
                break;
            case 2:
                DataManager.m_system_setup_icons.vipLevel = m_Init;
                break;
            case 3:
                DataManager.m_system_setup_icons.ownHero = m_Init;
                break;
            case 4:
                DataManager.m_system_setup_icons.passLevel = m_Init;
                break;
            case 5:
                DataManager.m_system_setup_icons.arenaRank = m_Init;
                break;
            case 6:
                DataManager.m_system_setup_icons.completeTaskId = m_Init;
                break;
            case 7:
                DataManager.m_system_setup_icons.HeroRes = m_Init;
                break;
        }
    }
    public void WriteDataToSystemSetupDefaultValue(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        int mode = m_Index;
        switch (mode)
        {
            case 0:
                DataManager.m_system_setup_default_value.defaultIconsId = m_Init;
                break;
            case 1:
                DataManager.m_system_setup_default_value.defaultFrameId = m_Init;
                break;
            case 2:
                DataManager.m_system_setup_default_value.modifyNameDiamond = m_Init;
                break;
        }
    }

    /// <summary>
    /// Columns 2 and 6 take the string value, and every other handled column takes the int.
    /// </summary>
    public void WriteDataToSystemSetupIconsFrame(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        int mode		= m_Index;
        switch(mode)
        {
	        case 0:
                DataManager.m_system_setup_icons_frame.iconsFrameId = m_Init;
		break;	
	        case 1:
                DataManager.m_system_setup_icons_frame.iconsFrame = m_Init;
		break;	
	        case 2:
                DataManager.m_system_setup_icons_frame.iconsName = m_String;
		break;	
	        case 3:
                DataManager.m_system_setup_icons_frame.vipLevel = m_Init;
		break;	
	        case 4:
                DataManager.m_system_setup_icons_frame.arenaCivil = m_Init;
		break;	
	        case 5:
                DataManager.m_system_setup_icons_frame.completeTaskId = m_Init;
		break;	
	        case 6:
                DataManager.m_system_setup_icons_frame.gainDesc = m_String;
		break;	
        }
    }

    /// <summary>
    /// Requests one load for each non-null slot and passes the slot index, so each loaded object
    /// can be matched back to its table row. Null slots are skipped, so the indexes passed can have
    /// gaps.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < DataManager.s_system_setup_icons.Length; i++)
        {
            if (DataManager.s_system_setup_icons[i] != null)
            {
                ResManager.Instance().LoadHeroHead(TextManager.GetUIDataPath("UI/UIData/UI_HeroHead"), i);
            }
        }

        for (int i = 0; i < DataManager.s_system_setup_icons_frame.Length; i++)
        {
            if (DataManager.s_system_setup_icons_frame[i] != null)
            {
                ResManager.Instance().LoadHeroBorder(TextManager.GetUIDataPath("UI/UIData/UI_HeroBorder"), i);
            }
        }
    }

    /// <summary>
    /// Adds a HeroHead component to the loaded object, names its sprite after the row's icons value
    /// and stores the row in the entry's info.
    /// </summary>
    public void NotifyHeroHeadLoaded(GameObject _heroHead, int _key)
    {
        HeroHead info = _heroHead.AddComponent<HeroHead>();
        HeroHeadInfo _info = new HeroHeadInfo();
        system_setup_icons _icon_data = DataManager.s_system_setup_icons[_key];

        _heroHead.GetComponent<UISprite>().spriteName = _icon_data.icons.ToString();

        _info._data = _icon_data;

        info.m_Info = _info;
        HeadList.Add(info);
        // Flag 4 is raised when the list size equals the number of non-null icon slots. For
        // example, with 12 non-null slots out of 15, the 12th load raises it. The count is
        // recomputed on every call.
        if (HeadList.size == LoadableIconCount())
        {
            Instance().SetFlag(4);
        }
    }

    /// <summary>
    /// Counts the non-null icon slots, which are the same slots Init requests loads for.
    /// </summary>
    private static int LoadableIconCount()
    {
        int count = 0;
        for (int i = 0; i < DataManager.s_system_setup_icons.Length; i++)
        {
            if (DataManager.s_system_setup_icons[i] != null)
            {
                count++;
            }
        }
        return count;
    }

    public void NotifyHeroBorderLoaded(GameObject _heroBorder, int _key)
    {
        HeroBorder border = _heroBorder.AddComponent<HeroBorder>();
        HeroBorderInfo _info = new HeroBorderInfo();
        system_setup_icons_frame _border_data = DataManager.s_system_setup_icons_frame[_key];
        _info._data = _border_data;
        border.m_Info = _info;
        BorderList.Add(border);

        // Unlike heads, flag 8 is raised after every frame load, not only once all frames are in.
        Instance().SetFlag(8);
    }

    /// <summary>
    /// Only column 0 is used, and each call appends its string to DataManager.name_A.
    /// </summary>
    public void WriteDataToName_A(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        int mode = m_Index;
        if (mode != 0)
        {
            return;
        }
        else
        {
            DataManager.name_A.Add(m_String);
        }
    }

    /// <summary>
    /// Same rule as WriteDataToName_A, but it fills DataManager.name_B.
    /// </summary>
    public void WriteDataToName_B(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        int mode = m_Index;
        if (mode != 0)
        {
            return;
        }
        else
        {
            DataManager.name_B.Add(m_String);
        }
    }
}
