/*
 * Builds a scrolling grid of six-slot rows that lists either heroes or goods from AltarGetPanelUI,
 * chosen by AltarGetPanelUI.sViewType. On enable, AltarWrapContentManager sorts the chosen list,
 * works out how many rows are needed, and makes sure up to four row objects exist under its
 * transform, cloning the first child when fewer exist. For each row the wrap content fills,
 * UpdateItem attaches or reuses an AltarGoodsItemParent. That component maps the row index to six
 * consecutive list positions and passes each one to an AltarGoodsItem. Each item reads the same
 * static list and view type again, so the sort done on enable is what sets the order on screen.
 */
using UnityEngine;
using System.Collections.Generic;

//通缉令抽卡说明界面，单个cell
public class AltarWrapContentManager:UIWrapContent
{
	int Count=0;
	/// <summary>
	/// Template row, taken from child 0 the first time rows must be cloned; cloning therefore needs
	/// at least one existing child.
	/// </summary>
	GameObject mTemplet = null;
	/// <summary>
	/// Number of row objects the pool is filled to; rows beyond the needed count are kept but
	/// deactivated.
	/// </summary>
	int MaxSize =4;
	/// <summary>
	/// Shows the first InCount child rows and hides the rest, cloning rows up to MaxSize when fewer
	/// exist, then hands the last row index to the base Init.
	/// </summary>
	public void InitGridItemGameObj(int InCount)
	{
		base.itemSize = 200 ;
		
		// Pool already full: each of the four children is toggled by whether its index is below
		// InCount, so InCount 2 shows children 0 and 1 and hides 2 and 3.
		if (base.transform.childCount == MaxSize )
		{
			for(int i = 0, imax = MaxSize ;i < imax; ++i)
			{
				if ( InCount <= i)
				{
					base.transform.GetChild(i).gameObject.SetActive( false );
				}
				else 
				{
					base.transform.GetChild(i).gameObject.SetActive( true );
				}
			}
		}
		else
		{
			// More children than needed rows: only existing children are walked, since the break
			// stops at childCount, and those below InCount are shown.
			if(base.transform.childCount > InCount)
			{
				for(int i = 0, imax = MaxSize;i < imax; ++i)
				{
					if(i>= base.transform.childCount)
						break;
					if(i >= InCount)
					{
						if(base.transform.GetChild(i) !=null)
							base.transform.GetChild(i).gameObject.SetActive( false );
					}
					else  
					{
						if(base.transform.GetChild(i) !=null)
						{
							if (InCount != 0)
							{
								base.transform.GetChild(i).gameObject.SetActive( true );
							}
							else 
							{
								base.transform.GetChild(i).gameObject.SetActive( false );
							}
						}
					}
				}
			}
			else
			{
				// Children do not exceed the needed rows: all existing ones are shown and enough
				// clones are made to reach MaxSize. StartIndex records the child index the first
				// clone will take.
				int StartIndex = base.transform.childCount;
				for(int i = 0;i<base.transform.childCount;i++)
				{
					if(base.transform.GetChild(i) !=null)
						base.transform.GetChild(i).gameObject.SetActive( true );
				}
				int CreateCount = MaxSize - base.transform.childCount;
				if(mTemplet == null)
				{
					mTemplet = base.transform.GetChild(0).gameObject;
				}
				for(int i = 0; i < CreateCount; i++)
				{
					GameObject t = Object.Instantiate(mTemplet,mTemplet.transform.position,mTemplet.transform.rotation) as GameObject;
					// Setting transform.parent keeps the world transform, so the local position,
					// rotation and scale are reset afterwards to zero, zero and one.
					t.transform.parent = base.transform;
					t.transform.localPosition = Vector3.zero;
					t.transform.localEulerAngles = Vector3.zero;
					t.transform.localScale = Vector3.one;
					// Clone i becomes child StartIndex+i and stays visible only if that index is
					// below InCount; with StartIndex 1 and InCount 2, clone 0 (child 1) is shown
					// and clones 1 and 2 are hidden.
					if ( i+StartIndex+1 > InCount)
					{
						t.SetActive(false);
					}
				}
			}
		}
		// Passes the last row index; an InCount of 0 gives -1.
		base.Init(InCount-1);
	}
	void OnEnable()
	{
		if (AltarGetPanelUI.sViewType == 0)
		{
			// Rows of six, rounded up: 13 heroes give 13/6 = 2 with remainder 1, so 3 rows, while
			// 12 give exactly 2.
			Count = AltarGetPanelUI.sHeroList.Count%6 !=0 ? (AltarGetPanelUI.sHeroList.Count/6) + 1 : AltarGetPanelUI.sHeroList.Count/6;
			AltarGetPanelUI.sHeroList.Sort(SortByQuality);
		}
		if (AltarGetPanelUI.sViewType == 1)
		{
			Count = AltarGetPanelUI.sGoodsList.Count%6 !=0 ? (AltarGetPanelUI.sGoodsList.Count/6) + 1 : AltarGetPanelUI.sGoodsList.Count/6;
			AltarGetPanelUI.sGoodsList.Sort(SortByType);
		}
		// When sViewType is neither 0 nor 1, Count keeps its previous value.
		InitGridItemGameObj( Count );
	}

	/// <summary>
	/// Comparison for List.Sort that orders goods ids by ascending goodsType cast to int; equal
	/// types return 0, and List.Sort is unstable, so their relative order is not fixed.
	/// </summary>
	private int SortByType(int obj1 ,int obj2)
	{
		goods_base _base = DataManager.Instance().GetGoodsFromID(obj1);
		goods_base _baserival = DataManager.Instance().GetGoodsFromID(obj2);
		if((int)_base.goodsType > (int)_baserival.goodsType)
		{
			return 1;
		}
		else if((int)_base.goodsType < (int)_baserival.goodsType)
		{
			return -1;
		}
		else 
		{
			return 0;
		}
	}
	/// <summary>
	/// Orders hero ids by descending m_Score: the higher score returns -1 and sorts first. The cast
	/// expects every id in sHeroList to resolve to a goods_Hero.
	/// </summary>
	private int SortByQuality(int obj1 ,int obj2)
	{
		goods_Hero _base = (goods_Hero)DataManager.Instance().GetGoodsFromID(obj1);
		goods_Hero _baserival = (goods_Hero)DataManager.Instance().GetGoodsFromID(obj2);
		if(_base.m_Score > _baserival.m_Score)
		{
			return -1;
		}
		else if(_base.m_Score < _baserival.m_Score)
		{
			return 1;
		}
		return 0;
	}
	/// <summary>
	/// Attaches the row component the first time a row object is filled and reuses it after; index
	/// is the row number the base class supplies.
	/// </summary>
	protected override void UpdateItem(Transform item, int index ) 
	{
		AltarGoodsItemParent _com = item.gameObject.GetComponent<AltarGoodsItemParent>();
		if(_com ==null)
		{
			_com = item.gameObject.AddComponent<AltarGoodsItemParent>();
		}
		_com.Init(index);
	}
}

//通缉令抽卡说明界面，每一行结构
public class AltarGoodsItemParent:MonoBehaviour
{
	/// <summary>
	/// Six slot components, found from children named 1 to 6; slot k of row r shows list entry
	/// r*6+k.
	/// </summary>
	public AltarGoodsItem[] mGoodsArr;
	private UISprite mLine;
	private bool mInit = false;
	/// <summary>
	/// Guarded by mInit so Init can call it early when the row is filled before Unity's Awake runs,
	/// without adding the slot components twice.
	/// </summary>
	void Awake()
	{
		if(!mInit)
		{
			mLine = base.transform.FindChild("Sprite").GetComponent<UISprite>();
			mGoodsArr = new AltarGoodsItem[6];
			for(int i = 1 ;i<7;i++)
			{
				mGoodsArr[i-1] = base.transform.FindChild((i).ToString()).gameObject.AddComponent< AltarGoodsItem >();
			}
			mInit = true;
		}
	}
	public void Init(int index)
	{
		if(!mInit)
		{
			Awake();
		}
		// For example, row 2 covers list entries 12 to 17.
		int Get6Num = index * 6;
		for(int i = 0 ;i<mGoodsArr.Length ;i++)
		{
			mGoodsArr[i].Init(Get6Num + i);
		}
	}
}

//通缉令抽卡说明界面，单个item
public class AltarGoodsItem:MonoBehaviour
{
	//头像背景
	private UISprite mIcon;
	//名字
	private UILabel mName;
	//英雄定位icon
	private UISprite mType;
	//装备等级底框
	private UISprite mQuality;
	//星级
	private GameObject mStarObj;
	/// <summary>
	/// Star transforms under the Star child; the list grows by cloning the first star when a hero
	/// has more stars than children, and it never shrinks.
	/// </summary>
	private List<Transform> mStarList;
	private bool mInit = false;

	/// <summary>
	/// Horizontal spacing between stars, in local units.
	/// </summary>
	private int StarLength = 19;
	/// <summary>
	/// Same mInit guard as the row, so an early call from Init and Unity's own Awake do not look up
	/// the children twice.
	/// </summary>
	void Awake()
	{
		if(!mInit)
		{
			mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
			mName = base.transform.FindChild("Name").GetComponent<UILabel>();
			mType = base.transform.FindChild("Type").GetComponent<UISprite>();
			mQuality = base.transform.FindChild("Quality").GetComponent<UISprite>();

			mStarObj = base.transform.FindChild("Star").gameObject;
			mStarList = new List<Transform>();
			Transform ta = null;
			for(int i = 0 ;i< mStarObj.transform.childCount;i++)
			{
				mStarList.Add(mStarObj.transform.GetChild(i));
			}
			ta = null;
			mInit =true;
		}
	}
	/// <summary>
	/// Fills or hides this slot for list position index of the current view; positions past the end
	/// of the list hide the slot, so the last partial row shows fewer than six.
	/// </summary>
	public void Init(int index)
	{
		if(!mInit)
		{
			Awake();
		}
		if(AltarGetPanelUI.sViewType == 0)
		{
			if(index < AltarGetPanelUI.sHeroList.Count)
			{
				goods_Hero mData = (goods_Hero)DataManager.Instance().GetGoodsFromID(AltarGetPanelUI.sHeroList[index]);
				mIcon.spriteName = mData.imageId.ToString();
				mName.text = mData.name;
				// Heroes always use the same frame sprite, while goods below pick it by quality.
				mQuality.spriteName = "HeadBg_1";
				mType.spriteName = UtilTools.GetScoreIcon(mData.m_Score);

				if(mData.m_Star > mStarList.Count)
				{
					int Length = mData.m_Star - mStarList.Count;
					for(int i = 0 ;i < Length;i++)
					{
						GameObject t = Object.Instantiate(mStarList[0].gameObject,mStarList[0].transform.position,mStarList[0].transform.rotation) as GameObject ;
						t.transform.parent = mStarObj.transform;
						t.transform.localPosition = Vector3.zero;
						t.transform.localEulerAngles = Vector3.zero;
						t.transform.localScale = Vector3.one;
						mStarList.Add(t.transform);
					}
				}

				// Even star count: stars are placed in pairs mirrored about x = 0 with a half-step
				// offset, so none sits at the centre. With StarLength 19, integer division gives a
				// half step of 9, so pair 0 sits at +9 and -9 and pair 1 at +28 and -28.
				if(mData.m_Star % 2 == 0)
				{
					for(int i = 0;i< mStarList.Count;i+=2)
					{
						if(mData.m_Star <= i)
							break;
						Vector3 pos = mStarList[i].gameObject.transform.localPosition;
						pos.x = (i/2)*StarLength+StarLength/2;
						mStarList[i].gameObject.transform.localPosition = pos;
						
						pos = mStarList[i+1].gameObject.transform.localPosition;
						pos.x = (i/2)*-StarLength-StarLength/2;
						mStarList[i+1].gameObject.transform.localPosition = pos;
						
						mStarList[i].gameObject.SetActive(true);
						mStarList[i+1].gameObject.SetActive(true);
					}
					// Stars from index m_Star onward are hidden.
					for(int i = mData.m_Star;i <mStarList.Count;i++)
					{
						mStarList[i].gameObject.SetActive(false);
					}
				}
				// Odd star count: star 0 sits at the centre, then stars alternate left and right
				// at whole steps, so star 1 is at -19, star 2 at +19 and star 3 at -38. Every star
				// is placed and shown first, then those from m_Star on are hidden.
				if(mData.m_Star % 2 == 1)
				{
					for(int i = 0;i< mStarList.Count;i++)
					{
						Vector3 pos = mStarList[i].gameObject.transform.localPosition;
						pos.x = ((i+1)/2)*StarLength * ((i%2) != 0 ?-1:1);
						mStarList[i].gameObject.transform.localPosition = pos;
						mStarList[i].gameObject.SetActive(true);
					}
					for(int i = mData.m_Star;i <mStarList.Count;i++)
					{
						mStarList[i].gameObject.SetActive(false);
					}
				}
				// The goods branch hides the type icon and star holder on these same objects, so
				// the hero branch turns them back on.
				mType.gameObject.SetActive(true);
				mStarObj.gameObject.SetActive(true);
				gameObject.SetActive(true);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
		
		if(AltarGetPanelUI.sViewType == 1)
		{
			if(index < AltarGetPanelUI.sGoodsList.Count)
			{
				goods_base _base = DataManager.Instance().GetGoodsFromID(AltarGetPanelUI.sGoodsList[index]);
				mIcon.spriteName = _base.imageId.ToString();
				mName.text = _base.name;
				// Souls and equipment chips pass true to the quality background lookup; other
				// goods pass false.
				if(_base.goodsType == goods_type.goods_type_soul || _base.goodsType == goods_type.goods_type_equipchip)
				{
					mQuality.spriteName = UtilTools.GetItemBGByQulity(_base.qualityType,true);
				}
				else
				{
					mQuality.spriteName = UtilTools.GetItemBGByQulity(_base.qualityType,false);
				}
				mType.gameObject.SetActive(false);
				mStarObj.gameObject.SetActive(false);
				gameObject.SetActive(true);
			}
			else
			{
				gameObject.SetActive(false);
			}
		}
	}
}
