/*
 * Holds shared state for the altar draw screens: a set of bit flag constants and a singleton
 * created on first use. The singleton carries the chosen draw type, draw results, limit data and
 * pools of loaded halo and blast effect objects. Each loaded effect object goes through
 * NotifyItemHaloLoaded, which hides it, files it into one of four pools by a numeric kind and
 * counts the call.
 */
using UnityEngine;
using System;
public class AltarUIFlag
{
	/// <summary>
	/// Each value is a distinct power of two, so the constants can be combined and tested as
	/// separate bits.
	/// </summary>
	public const int UpdatePanel = 2;
	public const int CamerChange = 4;
	public const int RefreshCommuse = 8;
	public const int ClosePanel = 16;
	public const int AltarRotation = 32;
	public const int ReceiveAward = 64;
	public const int ReceiveUpdate = 128;
	public const int HiddenReceivePanel = 256;
	public const int ShowReceivePanel = 512;
}

public class AltarUIData :Flagable
{
	private static AltarUIData _instance = null ;
	public const int INIT = (int)AltarFlag.RECONFIG;
	public const int REFRASHONLY = (int)AltarFlag.ALTAR_AGAIN_CONSUME;
	public const int BEGIN_TALK = (int)AltarFlag.INTO_ALTAR;
	public const int BEGIN = (int)AltarFlag.LANTERN_ROTATION;
	public AltarType mAltarType = AltarType.None;
	public float angle = 0.5f;
	public int index = 0;	
	public Vector3 axis = new Vector3(0,1,0);
	public int goldID = -1;
	public int diamondID = -1;
	public int count = 0 ;
	
	public NList<GameObject> ItemHaloBlue = new NList<GameObject>();
	public NList<GameObject> ItemHaloPurple = new NList<GameObject>();
	public NList<GameObject> ItemHaloOrange = new NList<GameObject>();
	public NList<GameObject> ItemBlast = new NList<GameObject>();
	public NList<drawcard.DrawCardItem> itemList = new NList<drawcard.DrawCardItem>();

	public int normalCount =0 ;
	public int mViewType;
	public common.DrawCardInfoItem mLimitData;
	public float mLimitEndTime; 
	/// <summary>
	/// The m update limintPanel.
	/// </summary>
	public bool mUpdateLimintPanel = false;
	
	/// <summary>
	/// Created through Activator on the first call and returned unchanged on later calls.
	/// </summary>
	public static AltarUIData Instance()
	{
		if ( _instance == null )
		{
			_instance = (AltarUIData)System.Activator.CreateInstance( typeof (AltarUIData) );
			if ( _instance == null )
			{
				Debug.LogError( "Failed to create the instance of " + typeof(AltarUIData) +
				               " as singleton!" );
			}
		}
		return _instance;
	}
	
	/// <summary>
	/// Effects are hidden as soon as they are filed, so a pool only holds inactive objects until
	/// something turns them on.
	/// </summary>
	public void NotifyItemHaloLoaded( GameObject _ItemHalo,int _index )
	{
		_ItemHalo.SetActive(false);
		switch (_index)
		{
			case 1:
				ItemBlast.Add(_ItemHalo);
				break;
			case 2:
				ItemHaloBlue.Add(_ItemHalo);
				break;
			case 3:
				ItemHaloPurple.Add(_ItemHalo);
				break;
			case 4:
				ItemHaloOrange.Add(_ItemHalo);
				break;
		}
		// The count rises on every call, including an _index outside 1 to 4, which is hidden but
		// stored in no pool.
		count++;
	}
}
