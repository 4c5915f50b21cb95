/*
 * Drives the building-selection panel. Awake sizes panels and colliders to the screen width in UI
 * units and looks up widgets. OnEnable decides whether the panel may stay open during a guide and
 * picks a tag, and RefreshUI shows the list items whose building type matches the selected tag.
 * Items live in BuildingUIData.mListBuildData: the first opening requests their models through
 * InitBuildItem, and Update refreshes when BuildingUIData's flag (1, 0) appears. Later openings
 * play a staggered reveal that RefreshUI schedules and UpdateShow runs each frame, and OnDisable
 * reverses OnEnable's camera, building-UI and MainUIData flag changes.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class BuildingUI : MonoBehaviour 
{
	/// <summary>
	/// Key of the last building InitBuildItem requested a model for, or -1 before any request.
	/// BuildingUIData sets flag (1, 0) when that model arrives.
	/// </summary>
	public static int sEndBuildID = -1;
	private 	void 			InitLevelSelectAnchors()
	{
		GameObject panel = transform.FindChild("LeftBottom").gameObject;
		UtilTools.InitAnchors(panel,null,-1,1,-15.87f,-15.87f,false);
	}

	/// <summary>
	/// Clicking the panel background closes the UI only when every list item is inactive, which
	/// includes an empty list.
	/// </summary>
	private void OnClickPanel(GameObject obj)
	{
		NList<GameObject> ll = BuildingUIData.Instance().mListBuildData;
		for(int i = 0; i < ll.size; i++)
		{
			if(ll[i].gameObject.activeSelf) 
				return;
		}

		UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);
	}
	
	private void Awake()
    {
		// Converts screen pixels to UI units. For example, activeHeight 640 on a 1280x720 screen
		// gives a ratio of 0.889, so the scaled width is about 1138.
		float ratio = (float)UIManager.Instance().GetUIRoot().GetComponent<UIRoot>().activeHeight / Screen.height;
		UIPanel panel = gameObject.transform.FindChild("LeftBottom/Panel").gameObject.GetComponent<UIPanel>();
		panel.clipSoftness = new Vector2(1,1);
		// Centring the clip region at half the scaled width makes it span from 0 to the full
		// scaled width.
		panel.baseClipRegion = new Vector4(Screen.width * ratio/2,Screen.height/2,Screen.width*ratio,Screen.height);
		panel.gameObject.transform.FindChild("BG").gameObject.GetComponent<UISprite>().width = (int)(Screen.width * ratio);
		// BG1 is kept 14 units narrower than BG.
		panel.gameObject.transform.FindChild("BG1").gameObject.GetComponent<UISprite>().width = (int)(Screen.width * ratio) - 14;
		
		// The collider covers the scaled width and is 430 high. Its centre at 215 puts the bottom
		// edge at the panel's origin.
		BoxCollider2D box = panel.gameObject.AddComponent<BoxCollider2D>();
		Vector2 size = box.size;
		size.x = Screen.width*ratio;
		size.y = 430;
		box.size = size;
		Vector2 center = box.center;
		center.x = Screen.width*ratio/2;
		center.y = 215;
		box.center = center;
		
		UIEventListener listent = panel.gameObject.AddComponent<UIEventListener>();
		listent.onClick = this.OnClickPanel;
		
		panel = gameObject.transform.FindChild("LeftBottom/Panel/Scroll View").gameObject.GetComponent<UIPanel>();
		panel.clipSoftness = new Vector2(1,1);
		panel.baseClipRegion = new Vector4(Screen.width * ratio/2,Screen.height/2,Screen.width*ratio,Screen.height);
		
		NotCrateLabel = gameObject.transform.FindChild("LeftBottom/Panel/BG/NotCreate").gameObject.GetComponent<UILabel>();
		Vector2 v = NotCrateLabel.gameObject.transform.localPosition;
		v.x = Screen.width * ratio/2f;
		NotCrateLabel.gameObject.transform.localPosition = v;
		
		ScrollView = gameObject.transform.FindChild("LeftBottom/Panel/Scroll View").gameObject.GetComponent<UIScrollView>();
		Table = gameObject.transform.FindChild("LeftBottom/Panel/Scroll View/UITable").gameObject.GetComponent<UITable>();
		quan = gameObject.transform.FindChild("LeftBottom/Panel/quan").gameObject;
		Mark = gameObject.transform.FindChild("PanelClose/Mark").gameObject;
		Mark.AddComponent<UIEventListener>().onClick = OnClickClose;
        GeZiPanel = GameObject.Find("City(Clone)/aaplane_1");
		CD = gameObject.transform.FindChild("LeftBottom/Panel/CD").gameObject.GetComponent<UILabel>();
		CD.gameObject.SetActive(false);
        QuanParent = gameObject.transform.FindChild("LeftBottom/Panel").gameObject;
        InitTag();
    }

    private void OnClickClose(GameObject obj)
    {
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);

        // Besides closing, this changes MainUIData flags, including clearing the flag (4, 0) that
        // OnEnable set.
        MainUIData.Instance().SetFlag(int.MinValue, 0);
        MainUIData.Instance().ClearFlag(4, 0);
	}

    private void Start()
    {
        InitLevelSelectAnchors();
    }
	private void OnEnable()
	{
		// While a guide runs, only the four listed guide types may keep the panel open, and they
		// always start on Tag1. A guide type set while no guide runs closes the panel.
		if(GuideManager.CheckGuideRuning())
		{
			if(GuideManager.sGuideType != GuideType.Guide_NewGuide2 && GuideManager.sGuideType != GuideType.Guide_NewGuide4
			  && GuideManager.sGuideType != GuideType.Guide_NewGuide14 && GuideManager.sGuideType != GuideType.Guide_NewGuide22)
			{
				UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);
				return;
			}

			SelectTags = 0;
			OnClickTag(gameObject.transform.FindChild("LeftBottom/Panel/Tag/Scroll View/UITable/Tag1").gameObject);
		}
		else if(GuideManager.sGuideType != GuideType.Guide_None)
		{
			UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING, false, false);
			return;
		}
		
		// The build cooldown text shows only while GameManager.sCreateBuildCD is positive, and
		// Update keeps it counting down.
		if(GameManager.sCreateBuildCD > 0)
		{
			CD.text = TextIndex.BUILDINGLISTUI_65_0 + TimeTools.GetTime((int)GameManager.sCreateBuildCD);
			CD.gameObject.SetActive(true);
		}
		else
		{
			CD.gameObject.SetActive(false);
		}
        MainUIData.Instance().MainUIFlagInit();
        // 禁止摄像机移动
        CameraMove.Move = false;

        StartAlpha();

        BuildingUIData.Instance().ClearAllFlag(0);

        int num = BuildingUIData.Instance().mListBuildData.size;
        // An empty list means no models have been requested yet, so InitBuildItem requests them
        // and the reveal is skipped. Otherwise the reveal plays unless a guide is running.
        if (num == 0)
        {
            mPlayAnim = false;
            InitBuildItem();

            // A pending mBuildEnterTag from 1 to 3 opens that tag once and is then reset to 0. Any
            // other value just refreshes the current tag.
            if (BuildingUIData.mBuildEnterTag > 0 && BuildingUIData.mBuildEnterTag < 4)
            {
                OnClickTag(gameObject.transform.FindChild("LeftBottom/Panel/Tag/Scroll View/UITable/Tag" + BuildingUIData.mBuildEnterTag.ToString()).gameObject);
                BuildingUIData.mBuildEnterTag = 0;
            }
            else
            {
                RefreshUI(true);
            }
        }
        else
        { 
            if (!GuideManager.CheckGuideRuning())
            {
                mPlayAnim = true;
            } 
            
            if (BuildingUIData.mBuildEnterTag > 0 && BuildingUIData.mBuildEnterTag < 4)
            {
                OnClickTag(gameObject.transform.FindChild("LeftBottom/Panel/Tag/Scroll View/UITable/Tag" + BuildingUIData.mBuildEnterTag.ToString()).gameObject);
                BuildingUIData.mBuildEnterTag = 0;
            }
            else
            {
                RefreshUI(true);
            }
        }

        //关闭所有建筑的UI
        if (TouchManager.sTouchManager != null)
        {
            foreach (Building build in TouchManager.sBuildList)
            {
                build.HiddenFunctionUI();
            }
        }

        // Flags (32, 1) and (16, 1) are set and cleared in reverse by OnDisable.
        MainUIData.Instance().ClearFlag(32, 1);
        MainUIData.Instance().SetFlag(16, 1);
        MainUIData.Instance().SetFlag(4, 0);
    }

    private void StartAlpha()
    {
        if (null == Mark)
        {
            Mark = transform.FindChild("Mark").gameObject;
        }
        // A new TweenAlpha fading Mark from 0 to 0.5 over 0.15 s is added on each enable.
        // CloseAlpha destroys it on disable, so the next enable starts from 0 again.
        TweenAlpha tween = Mark.gameObject.AddComponent<TweenAlpha>();
        tween.from = 0f;
        tween.to = 0.5f;
        tween.duration = 0.15f;
        tween.enabled = true;
    }
    private void CloseAlpha()
    {
        TweenAlpha tween = Mark.gameObject.GetComponent<TweenAlpha>();
        if (tween)
        {
            Destroy(tween);
        }
    }
	/// <summary>
	/// Reverses OnEnable: camera movement is allowed again, building UIs are shown again, the fade
	/// is removed and the MainUIData flags are swapped back.
	/// </summary>
	void OnDisable()
	{
        mPlayAnim = false;
        CameraMove.Move = true;
        MainUIData.Instance().MainFlagClear();

        CloseAlpha();

        //打开所有建筑的UI
        if (TouchManager.sTouchManager != null)
        {
            foreach (Building build in TouchManager.sBuildList)
            {
                if (build != null)
                {
                    build.ShowFunctionUI();
                }
            }

        }

        // RefreshUI may have moved quan under a list item, so it is hidden and moved back under
        // QuanParent.
        if (quan != null)
        {
            quan.SetActive(false);
            quan.gameObject.transform.parent = QuanParent.transform;
        }
        MainUIData.Instance().ClearFlag(16, 1);
        MainUIData.Instance().SetFlag(32, 1);
	}
	
	/// <summary>
	/// Caches the tag widgets and adds a click handler only to tags that lack a UIEventListener. It
	/// styles the first tag as selected (yellow, 228x60, depth 1) and the rest grey at 150x60,
	/// which matches SelectTags 0.
	/// </summary>
	private void InitTag()
	{
		if(AllTag == null)
		{	
			AllTag = gameObject.transform.FindChild("LeftBottom/Panel/Tag").gameObject;
			TagScrollView = AllTag.GetComponentInChildren<UIScrollView>();
			TagTable = AllTag.GetComponentInChildren<UITable>();
		}
		TagScrollView.ResetPosition();
		
		BoxCollider2D[] tags = AllTag.GetComponentsInChildren<BoxCollider2D>();
		GameObject tag = null;
		for(int i = 0; i < tags.Length; i++)
		{
			tag = tags[i].gameObject;
			if(tag.GetComponent<UIEventListener>() == null)
			{
				UIEventListener listent = UIEventListener.Get(tag);
				listent.onClick = this.OnClickTag;
			}
			UISprite sprite = tag.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
			if(i == 0)
			{
				Vector2 v = tags[i].size;
				v.x = 228f;
				v.y = 60f;
				tags[i].size = v;
				tags[i].size = Vector2.zero;
				sprite.spriteName = "buttonYellow";
				sprite.width = 228;
				sprite.height = 60;
				sprite.depth = 1;
			}
			else
			{
				Vector2 v = tags[i].size;
				v.x = 150f;
				v.y = 60f;
				tags[i].size = v;
				sprite.spriteName = "frameGrey";
				sprite.width = 150;
				sprite.height = 60;
				sprite.depth = 0;
			}
		}

		SelectTags = 0;
		TagTable.repositionNow = true;
	}
	
	/// <summary>
	/// Selects the tag whose name matches the clicked object. Its index in GetComponentsInChildren
	/// order becomes SelectTags, so index 1 shows buildings with m_Tpye 2. Red dots move so they
	/// sit on the wider selected button.
	/// </summary>
	private void OnClickTag(GameObject tag)
	{
        AudioManager.Instance().PlayUIAudio("ButtonOK");
		TagScrollView.ResetPosition();
		
		BoxCollider2D[] tags = AllTag.GetComponentsInChildren<BoxCollider2D>();
		GameObject t = null;
		for(int i = 0; i < tags.Length; i++)
		{
			t = tags[i].gameObject;
			UISprite sprite = t.gameObject.transform.FindChild("Sprite").gameObject.GetComponent<UISprite>();
			Transform red = t.gameObject.transform.FindChild("HeroPoint");
			UILabel label = t.gameObject.transform.FindChild("Label").gameObject.GetComponent<UILabel>();
			if(!t.name.Equals(tag.name))
			{
				Vector2 v = tags[i].size;
				v.x = 150f;
				v.y = 60f;
				tags[i].size = v;
				sprite.spriteName = "frameGrey";
				sprite.width = 150;
				sprite.height = 60;
				sprite.depth = 0;
				if(red != null)
				{
					Vector3 posv = red.localPosition;
					posv.x = 58f;
					posv.y = 18f;
					red.localPosition = posv;
				}
			}
			else
			{
				SelectTags = i;
				// RefreshUI runs as soon as the match is found, before the remaining tags in the
				// loop are restyled.
				RefreshUI();
				Vector2 v = tags[i].size;
				v.x = 228;
				v.y = 60f;
				tags[i].size = v;
				tags[i].size = Vector2.zero;
				sprite.spriteName = "buttonYellow";
				sprite.width = 228;
				sprite.height = 60;
				sprite.depth = 1;
				if(red != null)
				{
					Vector3 posv = red.localPosition;
					posv.x = 101f;
					posv.y = 24f;
					red.localPosition = posv;
				}
			}
		}
		
		TagTable.repositionNow = true;
	}
	
	/// <summary>
	/// Zero-based index of the selected tag. RefreshUI shows only buildings whose m_Tpye equals
	/// SelectTags + 1.
	/// </summary>
	private int SelectTags = 0;
	
	private Color UnSelectColor = new Color(0.655f, 0.635f, 0.608f, 1);
	private Color SelectTop = new Color(1f, 0.867f, 0.506f, 1);
	private Color SelectButtom = new Color(1f, 0.71f, 0f, 1);
	private GameObject AllTag = null;

	private UILabel NotCrateLabel = null;
	
	private UILabel CD = null;

    private bool mPlayAnim = false;

    private GameObject QuanParent = null;

    /// <summary>
    /// Each frame this runs the staggered reveal and updates the cooldown label, hiding it once the
    /// cooldown reaches zero. It also runs one refresh each time BuildingUIData's flag (1, 0) is
    /// set.
    /// </summary>
    void Update()
	{
        UpdateShow();
		if(GameManager.sCreateBuildCD > 0)
		{
			CD.text = TextIndex.BUILDINGLISTUI_65_0 + TimeTools.GetTime((int)GameManager.sCreateBuildCD);
		}
		else
		{
			if(CD.gameObject.activeSelf)
				CD.gameObject.SetActive(false);
		}
		if(BuildingUIData.Instance().CheckFlag(1, 0))
		{
			RefreshUI(true);
			BuildingUIData.Instance().ClearFlag(1, 0);
		}
    }
        
    /// <summary>
    /// Requests an item model for each building that is not born, has m_SameID 0, has a type other
    /// than -1 and has not reached m_MaxCount. sEndBuildID ends as the last requested key in
    /// dictionary order, and stays unchanged if none qualify.
    /// </summary>
    void InitBuildItem()
    {
        Dictionary<short, BuildData> dic = BuildDataManager.Instance().GetAllBuildData();
        BuildData data = null;
        foreach(KeyValuePair<short, BuildData> kv in dic)
		{
            data = kv.Value;
            if (data.m_Born || data.m_SameID != 0 || data.m_Tpye == -1 || data.m_CurCount == data.m_MaxCount)
            {
                continue;
            }

			ResManager.Instance().LoadBuildUIModel(TextManager.GetUIDataPath("UI/UIData/UI_BuildItem"), kv.Key);
            sEndBuildID = kv.Key;
		}
    }
	
	#region 红点提示
	
	/// <summary>
	/// Toggles the HeroPoint child of Tag1 and of Tag2, so both tags must have that child.
	/// </summary>
	private void ShowRedPoint(bool show1, bool show2)
	{
		GameObject tag = TagTable.gameObject.transform.FindChild("Tag1").gameObject;
        Transform red = tag.gameObject.transform.FindChild("HeroPoint");
		if(show1)
		{
			red.gameObject.SetActive(true);
		}
		else
		{
			red.gameObject.SetActive(false);
			
		}
		
		tag = TagTable.gameObject.transform.FindChild("Tag2").gameObject;
        red = tag.gameObject.transform.FindChild("HeroPoint");
		if(show2)
		{
			red.gameObject.SetActive(true);
		}
		else
		{
			red.gameObject.SetActive(false);
		}
	}
	
	#endregion

    /// <summary>
    /// Items without a parent are moved under the table once. UpdateNeedConfig then gives each item
    /// a code. An item is visible only if it is not born, its type is SelectTags + 1, GetShowBuild
    /// is false and its current count is below m_MaxCount.
    /// </summary>
    private void RefreshUI(bool anim = false)
    {
        NList<GameObject> ll = BuildingUIData.Instance().mListBuildData;
        int ret = -1;
        string num = string.Empty;
        bool House = false, CarW = false, Show = false;
        for (int i = 0; i < ll.size; i++)
        {
            BuildingData data = ll[i].gameObject.GetComponent<BuildingData>();
            if (data.gameObject.transform.parent == null)
            {
                data.gameObject.transform.parent = Table.gameObject.transform;
                data.gameObject.transform.position = Vector3.zero;
                data.gameObject.transform.localScale = Vector3.one;
            }

            ret = data.UpdateNeedConfig();
            // num starts as the code, and the sequence ID is appended to form the item's name.
            // Code 0 with m_SequenceID 12 gives "012", so under a name sort items with code 0 come
            // before items with code 1.
            num += ret + string.Empty;
            // 处理红点
            if (data.mData.m_Tpye == 1 && !House && ret == 0 && !(data.mData.GetShowBuild()))
            {
                // Tag1's red dot lights when any type-1 building has code 0 and GetShowBuild is
                // false. CarW does the same for type 2 and Tag2, whichever tag is selected.
                House = true;
            }
            else if (data.mData.m_Tpye == 2 && !CarW && ret == 0 && !(data.mData.GetShowBuild()))
            {
                CarW = true;
            }
            if (data.mData.m_Born || (data.mData.m_Tpye != (SelectTags + 1)) || data.mData.GetShowBuild())
            {
                ll[i].gameObject.SetActive(false);
                num = string.Empty;
            }
            else
            {
                if (data.mData.m_MaxCount > data.mData.m_CurCount)
                {
                    ll[i].gameObject.SetActive(true);
                    num = num + data.mData.m_SequenceID;
                    data.gameObject.name = num;
                    // The building named by BuildingUIData.mBuildID is renamed "0" and gets the
                    // quan marker, and mBuildID is reset so this happens once.
                    if (data.mData.m_BuildID == BuildingUIData.mBuildID)
                    {
                        data.gameObject.name = "0";
                        BuildingUIData.mBuildID = 0;
                        quan.SetActive(true);
                        quan.transform.parent = data.gameObject.transform;
                        quan.transform.localPosition = Vector3.zero;
                    }

                    Show = true;
                }
                else
                {
                    ll[i].gameObject.SetActive(false);
                }
            }
            num = string.Empty;
        }
        
        //重新排序table
        Table.Reposition(false);
        ScrollView.ResetPosition();

        if (null != NotCrateLabel)
        {
            // The NotCreate label appears when no item in the selected tag is visible.
            if (!Show)
            {
                NotCrateLabel.gameObject.SetActive(true);
            }
            else
            {
                NotCrateLabel.gameObject.SetActive(false);
            }
        }

        ShowRedPoint(House, CarW);

        // 播放动作
        if (mPlayAnim)
        {
            // Children sorted by name get delays of 0.12 s, 0.24 s, 0.36 s and so on, which
            // UpdateShow counts down. mPlayAnim is cleared so the reveal plays once per opening.
            int index = 1;
            List<Transform> childs = Table.GetChildList();
            mShowList.Clear();
            childs.Sort(UIGrid.SortByName);
            BuildingData data = null;
            for (int i = 0; i < childs.Count; i++)
            {
                data = childs[i].gameObject.GetComponent<BuildingData>();
                data.ClearTween();
                data.SetShowTime(index * 0.12f);
                mShowList.Add(data);
                index++;
            }
            mUpdateShow = true;

            mPlayAnim = false;
        }
    }
    private List<BuildingData> mShowList = new List<BuildingData>();
    private bool mUpdateShow = false;
    /// <summary>
    /// Each frame this subtracts deltaTime from every entry not yet mRealShow and calls SetShow
    /// once that time reaches 0 or less. It stops running when the last entry in the list reports
    /// mRealShow.
    /// </summary>
    private void UpdateShow()
    {
        if (!mUpdateShow) return;
        float delta = 0;
        for (int i = 0; i < mShowList.Count; i++)
        {
            if (mShowList[i].mRealShow)
            {
                if (i == mShowList.Count - 1)
                {
                    mUpdateShow = false;
                    return;
                }
                continue;
            }
            delta = mShowList[i].mShowTime;
            delta -= Time.deltaTime;
            mShowList[i].mShowTime = delta;
            if (delta <= 0)
            {
                mShowList[i].SetShow();
            } 
        }
    }
    private UITable Table = null;
    private UIScrollView ScrollView = null;
	GameObject Mark = null;
	GameObject quan = null;
    GameObject OKButton = null;
    GameObject MoveButton = null;
    GameObject QuXiaoButton = null;
    GameObject GeZiPanel = null;

    UIScrollView TagScrollView = null;
    UITable TagTable = null;
}
