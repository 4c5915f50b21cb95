/*
 * Holds the hero screen's shared state in one lazily created object plus many static fields, and
 * reacts to asset loads, table rows and server replies. Loaded actor, background and effect
 * objects are parented under one root named HeroActorObject and moved to layer 17.
 * NotifyHeroActorBgLoaded creates that root before it requests the three effects, and each effect
 * callback attaches its object only while the root exists. The WriteDataTo methods are per-column
 * callbacks: each copies one cell, chosen by column index, into a record held on DataManager or a
 * config singleton. Red-point checks read hero, goods and equipment data to set or remove hint
 * markers. The OnMessage handlers copy reply values into s_CurEquipData or s_HeroInfo and then
 * raise a flag bit with SetFlag.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
/// <summary>
/// Instance members such as m_CurHeroIndex live on the single object returned by Instance(), while
/// most actor references are static, so both kinds are shared by every caller.
/// </summary>
public class HeroUIData : Flagable
{
    // the HeroFlag bits the replies set (REFRESH_EXP_BOOK and HIDE_DEPOT_ONLY in group 1)
    public const int REFRESH_HEROLIST = HeroFlag.FreshHeroUIHeadItem;
    public const int REFRESH_EQUIP_EFFECT = HeroFlag.EquipItemDataFresh;
    public const int REFRESH_INFO = HeroFlag.HeroFreshExpAndLevel;
    public const int REFRESH_EXP_BOOK = HeroFlag.FreshHeroExp;
    public const int HIDE_DEPOT_ONLY = HeroFlag.EquipOneKeyFresh;

    public int m_DefaultID;//如果进入英雄界面需要显示的英雄
    public int m_EnterParam;//如果参数是1 那么直接弹出

    public FailFuntion m_fun;

    /// <summary>
    /// Length in seconds of the background crossfade run by UpdateBgTexture; _Alp goes from 0 to 1
    /// over this time.
    /// </summary>
    public const float MAXAlpTime = 1.2f;
    /// <summary>
    /// Quality cap: IsQulityUpRedPoint and CheckHeroEquipNeed skip heroes whose GetQulity() is at
    /// or above it, and below it the quality is used directly as an index into
    /// ActorData.m_QulityDatas.
    /// </summary>
    public const int MAX_QULITY = 18;
    /// <summary>
    /// Number of goods slots read from ActorQulityData.m_QupGoods and m_QupGoodsCount per quality
    /// step, so both arrays must hold at least this many entries.
    /// </summary>
    public const int MAX_QULITY_ITEMS = 4;
    /// <summary>
    /// Star cap: IsHeroCanStarUp reports false once GetStar() reaches it.
    /// </summary>
    public const int MAX_STARS = 7;
    public bool m_bShowEnchantBack = false; // 是否显示附魔后成功的界面
    public Dictionary<int, int> m_EnchantBackItem = new Dictionary<int, int>(); // 附魔后背包里的物品
    private static HeroUIData _instance;
    public static heroUIActiveControl m_ActiveControl;
    public static HeroUIActiveOnly m_HeroUIActiveOnly;
    /// <summary>
    /// Head items collected by NotifyHeroUIHeadItemLoaded; being static, it keeps its contents
    /// across screens until something else clears it.
    /// </summary>
    public static ArrayList HeroUIHeadItem = new ArrayList();
    public static ArrayList HeroUIHeadItemIndex = new ArrayList();
    public static GameObject CollectHeroActor = null;
    /// <summary>
    /// Root under which the actor, background and effects are parented; every effect callback does
    /// nothing while it is null.
    /// </summary>
    public static GameObject HeroActorObject = null;
    /// <summary>
    /// Current hero model, replaced by NotifyHeroActorLoaded and shown or hidden by InitHeroActorBg
    /// and DisanbleHeroActorObject.
    /// </summary>
    public static GameObject HeroActor = null;
    public static GameObject HeroActorEffect = null;
    public static GameObject HeroActorStarEffect = null;
    public static GameObject HeroActorChiShuEffect = null;
    public static float HeroActorEffectDelayTime = 0.0f;
    public static GameObject HeroActorObjectBg = null;
    public static int CurHeroStart;
    public static int m_CurActive = 0;
    /// <summary>
    /// Set to true once NotifyHeroActorLoaded has placed the model.
    /// </summary>
    public static bool HeroActorDone = true;
    public static bool ShowHeroHiddenUI = false;
    public static bool SHowHeroShowUI = false;
    /// <summary>
    /// The hero whose m_Equip array OnMessage209 rewrites.
    /// </summary>
    public static LevelSelectData s_HeroInfo;
    public static ActorData s_HeroData;
    public static goods_base s_CurHeroGoods;
    /// <summary>
    /// The equipment item the strength, quality and star replies write into; it must reference the
    /// item the request was sent for.
    /// </summary>
    public static MHeroEquipItem s_CurEquipData;

    private int m_CurHeroQuality;
    public int m_CurHeroIndex;
    private int m_CurHeroID;
    public static string HeroActorButton;
    public static int CurHeroExpBackup;
    public static int CurHeroLeveBackup;
    public static int CurExpItemCountBackup;
    public static bool AddExpState = false;

    private SkinnedMeshRenderer m_SkinnedMeshRenderer;
    public static int CurNotCallHeorID;

    public static bool m_IsOwnHero;
    public static int CurOwnHeroCount;
    public static bool FreshCurHeroItem = false;
    public static int CurHeroSkillLevel = 0;

    public static int CurSkillPoint = 0;
    public static bool CurSkillUpState = false;
    public static int CurSkillPointConsume = 0;

    public static float EquipItemComposeDelayTime = 0.0f;
    public static float ImproQuality_Hp = 0;
    public static float ImproQuality_Comat = 0;

    public static int SkillAddCount = 0;

    public static Transform GlyphsUIParentObj;
    public static Transform GlyphsUIObj;
    public bool m_CityToHero = true;

    /// <summary>
    /// Creates the single object on the first call and returns that same object afterwards;
    /// handlers such as NotifyHeroUIHeadItemLoaded set flags on it through this method.
    /// </summary>
    public static HeroUIData Instance()
    {

        if (_instance == null)
        {
            _instance = new HeroUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(HeroUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Attaches the loaded effect under HeroActorObject; while the root does not exist the object
    /// is left where it was and HeroActorEffect keeps its old value.
    /// </summary>
    public void NotifyHeroActorEffectLoaded(GameObject _Actor, int m_CurHeroID)
    {
        if (HeroActorObject != null)
        {
            CreateHeroActorEffect(_Actor, HeroActorObject);
        }
    }

    /// <summary>
    /// Same rule as the effect above, for the star effect.
    /// </summary>
    public void NotifyHeroActorStarEffectLoaded(GameObject _Actor, int m_CurHeroID)
    {
        if (HeroActorObject != null)
        {
            CreateHeroActorStarEffect(_Actor, HeroActorObject);
        }
    }

    /// <summary>
    /// Same rule again, for the ChiShu effect.
    /// </summary>
    public void NotifyHeroActorChiShuEffectLoaded(GameObject _Actor, int m_CurHeroID)
    {
        if (HeroActorObject != null)
        {
            CreateHeroActorChiShuEffect(_Actor, HeroActorObject);
        }
    }

    /// <summary>
    /// Caches the glyphs container under the given hero UI, or null when that path is missing,
    /// which makes NotifyGlyphsUILoaded skip attaching.
    /// </summary>
    public void SetGlyphsParentObj(GameObject m_HeroUIObj)
    {
        if (m_HeroUIObj.transform.FindChild("BottomRight/HeroInfo/HeroGlyphs"))
        {
            GlyphsUIParentObj = m_HeroUIObj.transform.FindChild("BottomRight/HeroInfo/HeroGlyphs");
        }
        else
        {
            GlyphsUIParentObj = null;
        }
    }

    /// <summary>
    /// Attaches a freshly loaded glyphs UI to the cached container with zero local position and
    /// unit scale, adds HeroGlyphsUIRoot, and only then calls SetInfo on
    /// HeroGlyphsUIRoot.src_Glyphs.
    /// </summary>
    public void NotifyGlyphsUILoaded(GameObject m_GlyphsUI)
    {
        if (GlyphsUIParentObj != null)
        {
            m_GlyphsUI.transform.parent = GlyphsUIParentObj;
            m_GlyphsUI.name = "HeroUIGlyphs";
            m_GlyphsUI.transform.localPosition = new Vector3(0, 0, 0);
            m_GlyphsUI.transform.localScale = new Vector3(1, 1, 1);
            m_GlyphsUI.AddComponent<HeroGlyphsUIRoot>();
            GlyphsUIObj = m_GlyphsUI.transform;
            HeroGlyphsUIRoot.src_Glyphs.SetInfo();
        }
        else
        {
            // Clearing GlyphsUIObj makes the next LoadHeroUIGlyphs request a load again instead of
            // reactivating an object.
            GlyphsUIObj = null;
            Debug.Log(TextIndex.HEROUIDATA_211_0);
        }
    }

    /// <summary>
    /// Finds the root by name or creates it, removes any earlier child named HeroActor, then builds
    /// the new model under it and marks HeroActorDone.
    /// </summary>
    public void NotifyHeroActorLoaded(GameObject _Actor, int _ActorID)
    {
        // GameObject.Find returns only active objects, so an inactive root is not found and a
        // second root is created.
        HeroActorObject = GameObject.Find("HeroActorObject");
        if (HeroActorObject == null)
        {
            HeroActorObject = new GameObject("HeroActorObject");
            CreateHeroActor(_Actor, HeroActorObject, _ActorID);
        }
        else
        {
            if (HeroActorObject.transform.FindChild("HeroActor"))
            {
                GameObject _TempObj = HeroActorObject.transform.FindChild("HeroActor").gameObject;
                // Destroy takes effect at the end of the frame, so the old and new HeroActor
                // children coexist until then; the old one is looked up before the new one
                // receives the same name.
                GameObject.Destroy(_TempObj);
            }
            CreateHeroActor(_Actor, HeroActorObject, _ActorID);
        }
        HeroActorDone = true;
    }

    /// <summary>
    /// Shows the background and model, closes the waiting UI and then asks MainUIData to load the
    /// hero UI, so the hero scene is visible before the panels open.
    /// </summary>
    public void InitHeroActorBg()
    {
        if (HeroActorObjectBg != null)
        {
            HeroActorObjectBg.SetActive(true);
        }
        if (HeroActor != null)
        {
            HeroActor.SetActive(true);
        }

        WaitingUIData.Instance().CloseWaitingUI(-1);
        MainUIData.Instance().LoadHeroUI();
    }

    /// <summary>
    /// The root is created first because the effect callbacks attach their objects only when
    /// HeroActorObject exists.
    /// </summary>
    public void NotifyHeroActorBgLoaded(UnityEngine.Object _ActorBg)
    {
        if (HeroActorObject == null)
        {
            HeroActorObject = new GameObject("HeroActorObject");
        }
        // Places an instantiated copy in the scene; the loaded asset itself is not placed.
        GameObject _Actor = GameObject.Instantiate(_ActorBg) as GameObject;
        CreateHeroActorBg(_Actor, HeroActorObject);
        // Each effect path is requested with -1 as the second argument, after the root exists and
        // before InitHeroActorBg shows the scene.
        ResManager.Instance().LoadHeroActorEffect("Effect/skill/jinjiechenggong/jinjiechenggong", -1);
        ResManager.Instance().LoadHeroActorStarEffect("Effect/skill/shengxingchenggong/shengxingchenggong", -1);
        ResManager.Instance().LoadHeroActorChiShuEffect("Effect/skill/chishu/chishu", -1);
        InitHeroActorBg();
    }

    /// <summary>
    /// Position is set while the effect is still unparented, and assigning transform.parent keeps
    /// the world pose, so the offset becomes the local offset only when the root sits at the
    /// origin, as one made by new GameObject does. Rotation is set after parenting and is therefore
    /// local. The effect starts inactive and its whole hierarchy moves to layer 17.
    /// </summary>
    public void CreateHeroActorEffect(GameObject _Actor, GameObject ParentObject)
    {
        _Actor.transform.localPosition = new Vector3(-0.29f, -0.22f, 1);
        _Actor.name = "HeroActorEffect";
        _Actor.transform.parent = ParentObject.transform;
        _Actor.transform.localEulerAngles = new Vector3(1, 133, 1);
        _Actor.SetActive(false);
        SetChildObjectLayer(_Actor, 17);
        HeroActorEffect = _Actor;
    }

    /// <summary>
    /// Same placement as CreateHeroActorEffect; the result is stored in HeroActorStarEffect.
    /// </summary>
    public void CreateHeroActorStarEffect(GameObject _Actor, GameObject ParentObject)
    {
        _Actor.transform.localPosition = new Vector3(-0.29f, -0.22f, 1);
        _Actor.name = "HeroActorStarEffect";
        _Actor.transform.parent = ParentObject.transform;
        _Actor.transform.localEulerAngles = new Vector3(1, 133, 1);
        _Actor.SetActive(false);
        SetChildObjectLayer(_Actor, 17);
        HeroActorStarEffect = _Actor;
    }

    /// <summary>
    /// Same placement again; the result is stored in HeroActorChiShuEffect.
    /// </summary>
    public void CreateHeroActorChiShuEffect(GameObject _Actor, GameObject ParentObject)
    {
        _Actor.transform.localPosition = new Vector3(-0.29f, -0.22f, 1);
        _Actor.name = "HeroActorChiShuEffect";
        _Actor.transform.parent = ParentObject.transform;
        _Actor.transform.localEulerAngles = new Vector3(1, 133, 1);
        _Actor.SetActive(false);
        SetChildObjectLayer(_Actor, 17);
        HeroActorChiShuEffect = _Actor;
    }

    /// <summary>
    /// Scales and lifts the model with the per-hero m_ModeScale and m_ModeOffset from
    /// ActorDataManager; for example, scale 1.5 gives a uniform 1.5 on all three axes. It then adds
    /// heroUIActiveControl, keeps it in the static m_ActiveControl and starts it with the hero id.
    /// </summary>
    public void CreateHeroActor(GameObject _Actor, GameObject ParentObject, int _heroTID)
    {
        ActorData _ActorData = ActorDataManager.Instance().GetActorData(_heroTID);
        _Actor.transform.localScale = Vector3.one * _ActorData.m_ModeScale;
        _Actor.transform.localPosition = new Vector3(-0.29f, _ActorData.m_ModeOffset, 1);
        _Actor.name = "HeroActor";
        _Actor.transform.parent = ParentObject.transform;
        _Actor.transform.localEulerAngles = new Vector3(0, 133, 0);
        HeroActor = _Actor;
        m_ActiveControl = _Actor.AddComponent<heroUIActiveControl>();
        m_ActiveControl.ActiveStart(_heroTID);
        // The layer is applied after the component is added and started, recursing through every
        // child of the model.
        SetChildObjectLayer(_Actor, 17);
    }

    /// <summary>
    /// Sets the layer depth-first on the object and on every descendant; a leaf object skips the
    /// loop.
    /// </summary>
    void SetChildObjectLayer(GameObject m_Parent, int m_CurLay)
    {
        m_Parent.layer = m_CurLay;
        if (m_Parent.transform.childCount > 0)
        {
            foreach (Transform child in m_Parent.transform)
            {
                SetChildObjectLayer(child.gameObject, m_CurLay);
            }
        }
    }

    /// <summary>
    /// Places the background under the root and sets layer 17 on the background object only, not on
    /// its children. It switches the material to the two-texture shader that SetHeroBgTexute
    /// blends, and loads the human and orc textures synchronously; the elf texture is loaded on
    /// first use.
    /// </summary>
    public void CreateHeroActorBg(GameObject _Actor, GameObject ParentObject)
    {
        _Actor.name = "HeroActorBg";
        _Actor.transform.parent = ParentObject.transform;
        _Actor.layer = 17;
        HeroActorObjectBg = _Actor;

        // Reading renderer.material gives this renderer its own material instance, so the shader
        // change affects only this background.
        _Actor.renderer.material.shader = Resources.Load("Shader/Diffuse_TwoImage") as Shader;
        _HumanTexture = ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/human", typeof(Texture)) as Texture;
        _OrcTexture = ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/orc", typeof(Texture)) as Texture;

    }

    Texture _HumanTexture;
    Texture _OrcTexture;
    Texture _ElfTexture;
    public Race m_curClass;

    public float m_BgAlpTime = 0;
    public bool m_bAlp;

    /// <summary>
    /// Starts a crossfade when the race differs from m_curClass. The texture showing now moves to
    /// _SecondTex, _Alp resets to 0, the new race texture becomes the main texture and one of three
    /// child decorations is shown. m_curClass begins at the enum's default value, so a first call
    /// passing that value does nothing. A race other than the three listed still starts the fade
    /// but leaves the main texture unchanged.
    /// </summary>
    public void SetHeroBgTexute(Race _class)
    {
        if (m_curClass != _class)
        {
            m_curClass = _class;
            HeroActorObjectBg.renderer.material.SetTexture("_SecondTex", HeroActorObjectBg.renderer.material.mainTexture);
            m_bAlp = true;
            m_BgAlpTime = 0;
            HeroActorObjectBg.renderer.material.SetFloat("_Alp", 0);
            if (_class == Race.HUMAN)
            {
                HeroActorObjectBg.renderer.material.mainTexture = _HumanTexture;
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(true);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(false);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(false);
            }
            else if (_class == Race.ORC)
            {
                HeroActorObjectBg.renderer.material.mainTexture = _OrcTexture;
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(false);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(false);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(true);
            }
            else if (_class == Race.NIGHTELF)
            {
                // Loaded once and cached, so later switches to this race reuse it.
                if (_ElfTexture == null)
                {
                    _ElfTexture = ResManager.Instance().LoadAssetBundleImmediately("UI/Atlas/Splash/elf", typeof(Texture)) as Texture;
                }
                HeroActorObjectBg.renderer.material.mainTexture = _ElfTexture;
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing2").gameObject.SetActive(false);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing1").gameObject.SetActive(true);
                HeroActorObjectBg.transform.FindChild("yingxiongbeijing3").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Advances the fade by frame time and must be called every frame while m_bAlp is set. For
    /// example, after 0.6 s _Alp is 0.6 / 1.2 = 0.5; once 1.2 s is reached it is clamped to 1 and
    /// the fade stops.
    /// </summary>
    public void UpdateBgTexture()
    {
        if (m_bAlp)
        {
            m_BgAlpTime += Time.deltaTime;
            if (m_BgAlpTime >= MAXAlpTime)
            {
                m_BgAlpTime = MAXAlpTime;
                m_bAlp = false;
            }
            HeroActorObjectBg.renderer.material.SetFloat("_Alp", m_BgAlpTime / MAXAlpTime);
        }
    }

    /// <summary>
    /// Passing true hides the model, the background and the collected-hero model, and false shows
    /// them; nothing happens while the root is missing.
    /// </summary>
    public void DisanbleHeroActorObject(bool m_Enbale)
    {
        if (HeroActorObject != null)
        {
            if (HeroActor != null)
            {
                HeroActor.SetActive(!m_Enbale);
            }
            if (HeroActorObjectBg != null)
            {
                HeroActorObjectBg.SetActive(!m_Enbale);
            }
            if (CollectHeroActor != null)
            {
                CollectHeroActor.SetActive(!m_Enbale);
            }
        }
    }

    /// <summary>
    /// Counts head items as they arrive and sets flag 16 in group 0 on the singleton when the list
    /// length equals _Count. The test uses the whole static list, so it fires only for a batch that
    /// started from an empty list; with leftover items the count can pass _Count without ever
    /// equalling it. Every call logs at error level.
    /// </summary>
    public void NotifyHeroUIHeadItemLoaded(GameObject _HeroUIHeadItem, int _Count)
    {
        Debug.LogError("Hero Head Index    " + _Count);
        HeroUIHeadItem.Add(_HeroUIHeadItem);
        if (HeroUIHeadItem.Count == _Count)
        {
            Instance().SetFlag(16, 0);
        }
    }

    /// <summary>
    /// Names the item after its index, resets its local scale and position, and fills it from the
    /// hero entry at that index; _Index must be a valid index into
    /// LevelSelectDataManager.m_LevelSelectData.
    /// </summary>
    public void NotifyHeroUIHeadItemLoaded2(GameObject _HeroUIHeadItem, int _Index)
    {
        _HeroUIHeadItem.name = _Index.ToString();
        _HeroUIHeadItem.transform.localScale = Vector3.one;
        _HeroUIHeadItem.transform.localPosition = Vector3.zero;
        HeroUIItem _HeroUIItem = _HeroUIHeadItem.AddComponent<HeroUIItem>();
        _HeroUIItem.SetInfo(LevelSelectDataManager.m_LevelSelectData[_Index]);
    }

    /// <summary>
    /// Column callback for a compose rule row: column 0 is the result goods id, odd columns 1 to 7
    /// add material ids, even columns 2 to 8 add material counts, and column 9 is the money cost.
    /// Values of zero or less are skipped, so columns 1=501, 2=3, 3=0, 4=0 leave materailId [501]
    /// and materailNum [3]. The two lists stay paired only while each id and its count are both
    /// positive or both skipped, and this method only appends to them.
    /// </summary>
    public void WriteDataToComposeConfig(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_compose_config_rule.goodsId = m_Init;
                break;
            case 1:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailId.Add(m_Init);
                }
                break;
            case 3:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailId.Add(m_Init);
                }
                break;
            case 5:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailId.Add(m_Init);
                }
                break;
            case 7:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailId.Add(m_Init);
                }
                break;
            case 2:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailNum.Add(m_Init);
                }
                break;
            case 4:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailNum.Add(m_Init);
                }
                break;
            case 6:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailNum.Add(m_Init);
                }
                break;
            case 8:
                if (m_Init > 0)
                {
                    DataManager.m_compose_config_rule.materailNum.Add(m_Init);
                }
                break;
            case 9:
                DataManager.m_compose_config_rule.gameMoney = m_Init;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Column 0 is the use count and column 1 the diamond price; the next two methods use the same
    /// two-column layout for their own records.
    /// </summary>
    public void WriteDataToGoldHand_Diamond(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_goldhand_config_diamond.useNum = m_Init;
                break;
            case 1:
                DataManager.m_goldhand_config_diamond.diamond = m_Init;
                break;
            default:
                break;
        }
    }

    public void WriteDataToPower_Diamond(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_power_diamond.useNum = m_Init;
                break;
            case 1:
                DataManager.m_power_diamond.diamond = m_Init;
                break;
            default:
                break;
        }
    }

    public void WriteDataToSkill_Point_Diamond(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_skill_point_diamond.useNum = m_Init;
                break;
            case 1:
                DataManager.m_skill_point_diamond.diamond = m_Init;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Only columns 3 to 6 are read, each into its own static DataManager value; all other columns
    /// are ignored.
    /// </summary>
    public void WriteDataToGoldHand_BaseConfig(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 3:
                DataManager.s_goldhand_GameMoney = m_Init;
                break;
            case 4:
                DataManager.s_goldhand_GrowValue = m_Init;
                break;
            case 5:
                DataManager.s_base_config_Power = m_Init;
                break;
            case 6:
                DataManager.s_base_config_SkillPoint = m_Init;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Copies skill levels from ProtoDataManager.m_HeroSkillUpdate onto the skill items of every
    /// hero entry whose m_CaseID matches. Items are matched by skillId, and empty slots and id -1
    /// are skipped. The update list is then set to null so it is applied once, which means it must
    /// be non-null when this method is called.
    /// </summary>
    public void FreshCurHeroSkillInfo(int m_HeroID)
    {
        int _SkillID;
        for (int i = 0; i < LevelSelectDataManager.m_LevelSelectData.Count; i++)
        {
            if (LevelSelectDataManager.m_LevelSelectData[i].m_CaseID == m_HeroID)
            {
                for (int j = 0; j < LevelSelectDataManager.m_LevelSelectData[i].m_HeroSkillItem.Length; j++)
                {
                    if (LevelSelectDataManager.m_LevelSelectData[i].m_HeroSkillItem[j] != null)
                    {
                        _SkillID = LevelSelectDataManager.m_LevelSelectData[i].m_HeroSkillItem[j].skillId;
                        for (int k = 0; k < ProtoDataManager.m_HeroSkillUpdate.Count; k++)
                        {
                            if (_SkillID != -1 && _SkillID == ProtoDataManager.m_HeroSkillUpdate[k].skillId)
                            {
                                LevelSelectDataManager.m_LevelSelectData[i].m_HeroSkillItem[j].level = ProtoDataManager.m_HeroSkillUpdate[k].level;
                            }
                        }
                    }
                }
            }
        }

        ProtoDataManager.m_HeroSkillUpdate = null;
    }

    /// <summary>
    /// Writes the cell into the map row selected by DataManager.m_map_world_offset, using the
    /// column index as the position within that row; the offset is not changed here.
    /// </summary>
    public void WriteDataToMapWorld_Map(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        DataManager.s_pMap.map_world_info[DataManager.m_map_world_offset][m_Index] = m_Init;
    }

    /// <summary>
    /// Columns 1, 2, 3 and 9 are text and take m_String; the others take the integer value.
    /// </summary>
    public void WriteDataToMapWorld_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_pMapBuild.id = m_Init;
                break;
            case 1:
                DataManager.m_pMapBuild.name = m_String;
                break;
            case 2:
                DataManager.m_pMapBuild.icon = m_String;
                break;
            case 3:
                DataManager.m_pMapBuild.resID = m_String;
                break;
            case 4:
                DataManager.m_pMapBuild.type = m_Init;
                break;
            case 5:
                DataManager.m_pMapBuild.param = m_Init;
                break;
            case 6:
                DataManager.m_pMapBuild.scale = m_Init;
                break;
            case 7:
                DataManager.m_pMapBuild.zOffset = m_Init;
                break;
            case 8:
                DataManager.m_pMapBuild.level = m_Init;
                break;
            case 9:
                DataManager.m_pMapBuild.levelTips = m_String;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same as the world map writer, for the fog map row at m_map_world_fog_map_offset.
    /// </summary>
    public void WriteDataToMapWorld_FogMap(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        DataManager.s_pFogMap.map_world_fog_map_info[DataManager.m_map_world_fog_map_offset][m_Index] = m_Init;
    }

    public void WriteDataToFog_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_pMapFog.id = m_Init;
                break;
            case 1:
                DataManager.m_pMapFog.lvlLimit = m_Init;
                break;
            case 2:
                DataManager.m_pMapFog.bAnto = m_Init;
                break;
            case 3:
                DataManager.m_pMapFog.costType = m_Init;
                break;
            case 4:
                DataManager.m_pMapFog.costValue = m_Init;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Columns 1 to 6 fill three attribute type/value pairs and columns 7 to 12 fill three goods
    /// id/count pairs, alternating; for example, column 5 is attriType[2] and column 8 is
    /// goodsNum[0].
    /// </summary>
    public void WriteDataToBox_Funcntion(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_pMapBox.id = m_Init;
                break;
            case 1:
                DataManager.m_pMapBox.attriType[0] = m_Init;
                break;
            case 2:
                DataManager.m_pMapBox.attriValue[0] = m_Init;
                break;
            case 3:
                DataManager.m_pMapBox.attriType[1] = m_Init;
                break;
            case 4:
                DataManager.m_pMapBox.attriValue[1] = m_Init;
                break;
            case 5:
                DataManager.m_pMapBox.attriType[2] = m_Init;
                break;
            case 6:
                DataManager.m_pMapBox.attriValue[2] = m_Init;
                break;
            case 7:
                DataManager.m_pMapBox.goodsId[0] = m_Init;
                break;
            case 8:
                DataManager.m_pMapBox.goodsNum[0] = m_Init;
                break;
            case 9:
                DataManager.m_pMapBox.goodsId[1] = m_Init;
                break;
            case 10:
                DataManager.m_pMapBox.goodsNum[1] = m_Init;
                break;
            case 11:
                DataManager.m_pMapBox.goodsId[2] = m_Init;
                break;
            case 12:
                DataManager.m_pMapBox.goodsNum[2] = m_Init;
                break;
            default:
                break;
        }
    }

    public int refreshBook = 0;
    public float refreshBookTime = 2.7f;

    /// <summary>
    /// Column callback for one role level-up row; columns 4 and 5 are parsed from text, the others
    /// are copied directly.
    /// </summary>
    public void WriteDataTolevelup(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_role_levelup.level = m_Init;
                break;
            case 1:
                DataManager.m_role_levelup.upExp = m_Init;
                break;
            case 2:
                DataManager.m_role_levelup.awardPower = m_Init;
                break;
            case 3:
                DataManager.m_role_levelup.heroLevel = m_Init;
                break;
            case 4:
                string strFunctions = m_String;
                // An empty or one-character cell means no functions; otherwise the text is split
                // on '|', so 'a|b' gives two entries.
                if (string.IsNullOrEmpty(strFunctions) || strFunctions.Length <= 1)
                {
                    DataManager.m_role_levelup.functions = null;
                }
                else
                {
                    string[] arrayFunctions = strFunctions.Split('|');
                    DataManager.m_role_levelup.functions = arrayFunctions;
                }
                break;
            case 5:
                {
                    // The list is cleared before parsing so a row never inherits ids from the
                    // previous row. Entries are split on commas, trimmed, and blanks are skipped,
                    // so '3, 5,,7' gives [3, 5, 7]. If the first entry is empty, as in ',5', the
                    // break leaves the switch with the list empty. int.Parse throws on non-numeric
                    // text.
                    DataManager.m_role_levelup.battlePlace.Clear();
                    string[] CopyID = m_String.Split(',');
                    if ((CopyID != null) && (CopyID.Length > 0))
                    {
                        if (CopyID[0].Length == 0)
                        {
                            break;
                        }
                        for (int j = 0; j < CopyID.Length; j++)
                        {

                            if (string.IsNullOrEmpty(CopyID[j].Trim()))
                            {
                                continue;
                            }
                            DataManager.m_role_levelup.battlePlace.Add(int.Parse(CopyID[j].Trim()));
                        }
                    }

                }
                break;
            case 7:
                DataManager.m_role_levelup.maxDKP = m_Init;
                break;
            case 8:
                DataManager.m_role_levelup.maxPower = m_Init;
                break;
            case 6:
                DataManager.m_role_levelup.icon = m_String;
                break;
        }
    }

    /// <summary>
    /// Column callback for one glyph goods row; column 2 is cast to goods_type and column 9 is
    /// parsed into an int array.
    /// </summary>
    public void WriteDataToGoodsGlyphs(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_goodsglyphs_goodsglyphs.id = m_Init;
                break;
            case 1:
                DataManager.m_goodsglyphs_goodsglyphs.name = m_String;
                break;
            case 2:
                DataManager.m_goodsglyphs_goodsglyphs.goodsType = (goods_type)m_Init;
                break;
            case 3:
                DataManager.m_goodsglyphs_goodsglyphs.imageId = m_Init;
                break;
            case 4:
                DataManager.m_goodsglyphs_goodsglyphs.desc = m_String;
                break;
            case 5:
                DataManager.m_goodsglyphs_goodsglyphs.recycleAttriType = m_Init;
                break;
            case 6:
                DataManager.m_goodsglyphs_goodsglyphs.recycleAttriValue = m_Init;
                break;
            case 7:
                DataManager.m_goodsglyphs_goodsglyphs.qualityType = m_Init;
                break;
            case 8:
                DataManager.m_goodsglyphs_goodsglyphs.lvLimit = m_Init;
                break;
            case 9:
                // gainChapterIDs starts as null and stays null when the first entry is empty.
                // Otherwise its length equals the number of comma-separated parts, and blank or
                // unparsable parts leave 0 in their slot, so '101,,abc,103' gives [101, 0, 0,
                // 103].
                DataManager.m_goodsglyphs_goodsglyphs.gainChapterIDs = null;
                string[] arrayChapterIDs = m_String.Split(',');
                if ((arrayChapterIDs != null) && (arrayChapterIDs.Length > 0))
                {
                    if (arrayChapterIDs[0].Length == 0)
                    {
                        break;
                    }
                    DataManager.m_goodsglyphs_goodsglyphs.gainChapterIDs = new int[arrayChapterIDs.Length];
                    for (int j = 0; j < arrayChapterIDs.Length; j++)
                    {

                        if (string.IsNullOrEmpty(arrayChapterIDs[j].Trim()))
                        {
                            continue;
                        }
                        try
                        {
                            DataManager.m_goodsglyphs_goodsglyphs.gainChapterIDs[j] = int.Parse(arrayChapterIDs[j].Trim());
                        }
                        catch (Exception)
                        { }
                    }
                }
                break;
            case 10:
                DataManager.m_goodsglyphs_goodsglyphs.gainDesc = m_String;
                break;
            case 11:
                DataManager.m_goodsglyphs_goodsglyphs.attriType = m_Init;
                break;
            case 12:
                DataManager.m_goodsglyphs_goodsglyphs.attriValue = m_Init;
                break;
            case 13:
                DataManager.m_goodsglyphs_goodsglyphs.holeId = m_Init;
                break;
            case 14:
                DataManager.m_goodsglyphs_goodsglyphs.suitId = m_Init;
                break;
            case 15:
                DataManager.m_goodsglyphs_goodsglyphs.tradeNum = m_Init;
                break;
            case 16:
                DataManager.m_goodsglyphs_goodsglyphs.inheritGameMoney = m_Init;
                break;
            case 17:
                DataManager.m_goodsglyphs_goodsglyphs.meltExp = m_Init;
                break;
            case 18:
                DataManager.m_goodsglyphs_goodsglyphs.apartGoldMoney = m_Init;
                break;
            case 19:
                DataManager.m_goodsglyphs_goodsglyphs.baptizeAttrType = m_Init;
                break;
            case 20:
                DataManager.m_goodsglyphs_goodsglyphs.baptizeAttrValue = m_Init;
                break;
            case 21:
                DataManager.m_goodsglyphs_goodsglyphs.addBattleScore = m_Init;
                break;
            case 22:
                DataManager.m_goodsglyphs_goodsglyphs.desc2 = m_String;
                break;
            case 23:
                DataManager.m_goodsglyphs_goodsglyphs.desc3 = m_String;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Columns 3, 5 and 6 are not read; each remaining column maps to one field of the strength
    /// record.
    /// </summary>
    public void WriteDataToGoodsGlyphsStrength(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                DataManager.m_goodsglyphs_strength.level = m_Init;
                break;
            case 1:
                DataManager.m_goodsglyphs_strength.attriRate = m_Init;
                break;
            case 2:
                DataManager.m_goodsglyphs_strength.roleLevel = m_Init;
                break;
            case 4:
                DataManager.m_goodsglyphs_strength.showSuccessRatio = m_Init;
                break;
            case 7:
                DataManager.m_goodsglyphs_strength.stoneId = m_Init;
                break;
            case 8:
                DataManager.m_goodsglyphs_strength.stoneNum = m_Init;
                break;
            case 9:
                DataManager.m_goodsglyphs_strength.consumeGameMoney = m_Init;
                break;
            case 10:
                DataManager.m_goodsglyphs_strength.activeNum = m_Init;
                break;
            case 11:
                DataManager.m_goodsglyphs_strength.inheritGameMoney = m_Init;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Writes into the goods_glyphsConfigManager singleton rather than into DataManager. Columns 3
    /// to 8 fill openLevel[0..5], columns 12 to 17 fill produce[0..5] as text, and columns 10 and
    /// 11 are ignored.
    /// </summary>
    public void WriteDataToGoodsGlyphsBase(int mLineIndex, int m_Index, char m_Type, string m_String, int m_Init, float m_Float)
    {
        switch (m_Index)
        {
            case 0:
                goods_glyphsConfigManager.GetSingleton().meltCritRate = m_Init;
                break;
            case 1:
                goods_glyphsConfigManager.GetSingleton().baptizeRatio1 = m_Init;
                break;
            case 2:
                goods_glyphsConfigManager.GetSingleton().baptizeRatio2 = m_Init;
                break;
            case 3:
                goods_glyphsConfigManager.GetSingleton().openLevel[0] = m_Init;
                break;
            case 4:
                goods_glyphsConfigManager.GetSingleton().openLevel[1] = m_Init;
                break;
            case 5:
                goods_glyphsConfigManager.GetSingleton().openLevel[2] = m_Init;
                break;
            case 6:
                goods_glyphsConfigManager.GetSingleton().openLevel[3] = m_Init;
                break;
            case 7:
                goods_glyphsConfigManager.GetSingleton().openLevel[4] = m_Init;
                break;
            case 8:
                goods_glyphsConfigManager.GetSingleton().openLevel[5] = m_Init;
                break;
            case 9:
                goods_glyphsConfigManager.GetSingleton().maxGlyphsNum = m_Init;
                break;
            case 12:
                goods_glyphsConfigManager.GetSingleton().produce[0] = m_String;
                break;
            case 13:
                goods_glyphsConfigManager.GetSingleton().produce[1] = m_String;
                break;
            case 14:
                goods_glyphsConfigManager.GetSingleton().produce[2] = m_String;
                break;
            case 15:
                goods_glyphsConfigManager.GetSingleton().produce[3] = m_String;
                break;
            case 16:
                goods_glyphsConfigManager.GetSingleton().produce[4] = m_String;
                break;
            case 17:
                goods_glyphsConfigManager.GetSingleton().produce[5] = m_String;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Requests the glyphs UI only when none is cached; otherwise it reactivates the existing
    /// object.
    /// </summary>
    public void LoadHeroUIGlyphs()
    {
        if (GlyphsUIObj == null)
        {
            ResManager.Instance().LoadHeroUIGlyphs(TextManager.GetUIDataPath("UI/UIData/UI_HeroUIGlyphs"), 0);
        }
        else
        {
            GlyphsUIObj.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// True when the hero can raise quality now. That needs quality below MAX_QULITY, each of the
    /// MAX_QULITY_ITEMS required goods present with at least the required count, and hero level at
    /// or above the step's m_LimitHeroLevel. A goods id with no goods entry counts as unmet. For
    /// example, at quality 3 the data at m_QulityDatas[3] is used, and needing 5 of an item while
    /// owning 4 returns false.
    /// </summary>
    public bool IsQulityUpRedPoint(LevelSelectData _LData)
    {
        int _Quality = _LData.GetQulity();
        if (_Quality >= HeroUIData.MAX_QULITY)
        {
            return false;
        }
        ActorData _AData = ActorDataManager.Instance().GetActorData(_LData.m_ID);
        ActorQulityData _QulityData = _AData.m_QulityDatas[_Quality];

        int _MaxLevel = _QulityData.m_LimitHeroLevel;

        for (int i = 0; i < HeroUIData.MAX_QULITY_ITEMS; ++i)
        {
            int _GoodsID = _QulityData.m_QupGoods[i];
            int _DesCount = _QulityData.m_QupGoodsCount[i];
            goods_base _Goods = DataManager.Instance().GetGoodsFromID(_GoodsID);
            if (_Goods == null)
            {
                return false;
            }
            if (_Goods.countNumber < _DesCount)
            {
                return false;
            }
        }

        if (_LData.GetLevel() < _MaxLevel)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True when the hero is below MAX_STARS and owns at least as many of its star-up goods as
    /// GetHeroStarUpNeedClips asks for the current star and star type. The goods id is the hero id
    /// minus 1000, so hero 1005 uses goods 5. A null hero or a missing goods entry gives false.
    /// </summary>
    public bool IsHeroCanStarUp(LevelSelectData _LData)
    {
        if (_LData != null)
        {
            int _Star = _LData.GetStar();
            if (_Star >= HeroUIData.MAX_STARS)
            {
                return false;
            }
            ActorData _AData = ActorDataManager.Instance().GetActorData(_LData.m_ID);
            int _Needs = ActorDataManager.Instance().GetHeroStarUpNeedClips(_Star, _AData.m_StarType);
            int _ID = _LData.m_ID - 1000;
            goods_base _Goods = DataManager.Instance().GetGoodsFromID(_ID);
            if (_Goods != null)
            {
                if (_Goods.countNumber >= _Needs)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Strength reply. On success it copies level and exp into s_CurEquipData, sets flag 32 in
    /// group 0 and advances the guide at step 7 of Guide_NewGuide16. If mark 13 is still at step 0,
    /// it sets the mark to -1 locally and reports that with SendProto103. On failure the server
    /// text is shown.
    /// </summary>
    public void OnMessage203(MessageObject Obj)
    {
        equip.C0203_EquipStrengthRespMessage msg = (equip.C0203_EquipStrengthRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            HeroUIData.s_CurEquipData.level = msg.strengthLevel;
            HeroUIData.s_CurEquipData.exp = msg.strengthExp;
            SetFlag(32, 0);
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide16, 7))
            {
                GuideManager.sGuideManager.Next();
            }
            if (GuideManager.sGuideMark.GetStep(13, false) == 0)
            {
                GuideManager.sGuideMark.SetState(13, -1);
                MessageSendManager.Instance().SendProto103(13, -1);
            }
        }
        else
        {
            UIManager.Instance().ShowErrorUI(msg.info);
        }
    }

    /// <summary>
    /// One-key strength reply: only the level is copied, not exp, and flag 64 is set. Mark 13 is
    /// settled before the guide check. During step 6 of Guide_NewGuide17, a level below 10 ends the
    /// guide and 10 or more advances it, so level 8 ends it and level 12 moves on. A failure shows
    /// the error and ends whatever guide is running.
    /// </summary>
    public void OnMessage204(MessageObject Obj)
    {
        equip.C0204_EquipStrengthOneKeyRespMessage msg = (equip.C0204_EquipStrengthOneKeyRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            HeroUIData.s_CurEquipData.level = msg.strengthLevel;
            SetFlag(64, 0);
            if (GuideManager.sGuideMark.GetStep(13, false) == 0)
            {
                GuideManager.sGuideMark.SetState(13, -1);
                MessageSendManager.Instance().SendProto103(13, -1);
            }
            // 新手指导 依次装备强化到10级
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide17, 6))
            {
                if (s_CurEquipData.level < 10)
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
                else
                {
                    GuideManager.sGuideManager.Next();
                }
            }
        }
        else
        {
            UIManager.Instance().ShowErrorUI(msg.info);
            if (GuideManager.CheckGuideRuning())
            {
                GuideManager.sGuideManager.SetGuideOver();
            }
        }
    }

    /// <summary>
    /// Quality reply: copies quality, level and exp and sets flag 128. Because of the else, mark 14
    /// is settled only when step 8 of Guide_NewGuide17 is not the current step. On failure the
    /// guide is ended only when it is at that step.
    /// </summary>
    public void OnMessage205(MessageObject Obj)
    {
        equip.C0205_EquipQualityRespMessage msg = (equip.C0205_EquipQualityRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            HeroUIData.s_CurEquipData.qulity = msg.quality;
            HeroUIData.s_CurEquipData.level = msg.strengthLevel;
            HeroUIData.s_CurEquipData.exp = msg.strengthExp;
            SetFlag(128, 0);
            // 新手指导
            if (GuideManager.CheckGuideRuning() && GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide17, 8))
            {
                GuideManager.sGuideManager.Next();
            }
            else if (GuideManager.sGuideMark.GetStep(14, false) == 0)
            {
                GuideManager.sGuideMark.SetState(14, -1);
                MessageSendManager.Instance().SendProto103(14, -1);
            }
        }
        else
        {
            UIManager.Instance().ShowErrorUI(msg.info);
            if (GuideManager.CheckGuideRuning())
            {
                if (GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide17, 8))
                {
                    GuideManager.sGuideManager.SetGuideOver();
                }
            }
        }
    }

    /// <summary>
    /// Star-up reply: copies the new star and sets flag 256; a failure shows msg.info as a pop-up
    /// message.
    /// </summary>
    public void OnMessage206(MessageObject Obj)
    {
        equip.C0206_EquipStarUpRespMessage msg = (equip.C0206_EquipStarUpRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            HeroUIData.s_CurEquipData.star = msg.star;
            SetFlag(256, 0);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info, null, 1f);
        }
    }

    /// <summary>
    /// Star-down reply, handled like star-up but setting flag 512.
    /// </summary>
    public void OnMessage207(MessageObject Obj)
    {
        equip.C0207_EquipStarDownRespMessage msg = (equip.C0207_EquipStarDownRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            HeroUIData.s_CurEquipData.star = msg.star;
            SetFlag(512, 0);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(msg.info, null, 1f);
        }
    }
    /// <summary>
    /// Reborn reply. Each returned item is written into s_HeroInfo.m_Equip at its positionId, so
    /// positionId serves as the array index and must be in range; exp, level, quality and star are
    /// overwritten. Flag 4096 is set once after the loop, and a green success message is shown.
    /// </summary>
    public void OnMessage209(MessageObject Obj)
    {
        equip.C0209_RebornRespMessage msg = (equip.C0209_RebornRespMessage)Obj.Obj;
        if (msg.status == (byte)C2CEvent.EventOprate_OK)
        {
            for (int i = 0; i < msg.equipList.Count; i++)
            {
                common.HeroEquipItem equipItem = msg.equipList[i];
                int pos = equipItem.positionId;
                MHeroEquipItem mEquipItem = HeroUIData.s_HeroInfo.m_Equip[pos];
                mEquipItem.exp = equipItem.strengthExp;
                mEquipItem.level = equipItem.strengthLevel;
                mEquipItem.qulity = equipItem.quality;
                mEquipItem.star = equipItem.star;
            }
            SetFlag(4096, 0);
            PopMsgData.Instance().ShowPopBgMsgGreen(TextIndex.REBORN_SUCCESS);
        }
        else
        {
            PopMsgData.Instance().ShowPopBgMsg(msg.info);
        }
    }

    /// <summary>
    /// Recomputes the three hero-list hint markers in turn. Each marker is removed first and set
    /// again as soon as one hero qualifies, so its scan stops at the first match, and an empty hero
    /// list leaves all three markers removed.
    /// </summary>
    public void CheckAllRedPoint()
    {
        List<LevelSelectData> data_list = LevelSelectDataManager.m_LevelSelectData;
        // 清空左侧红点
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Equip_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            // 有突破的红点显示
            if (CheckTuPoRedPoint(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Equip_ID);
                break;
            }
        }

        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Quality_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            if (IsQulityUpRedPoint(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Quality_ID);
                break;
            }
        }

        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Star_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            if (IsHeroCanStarUp(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Star_ID);
                break;
            }
        }
    }

    // 检查装备页的红点
    public void CheckEQuipRedPoint()
    {
        // The same equipment pass as in CheckAllRedPoint, run on its own.
        List<LevelSelectData> data_list = LevelSelectDataManager.m_LevelSelectData;
        // 清空左侧红点
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Equip_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            // 有突破的红点显示
            if (CheckTuPoRedPoint(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Equip_ID);
                break;
            }
        }
    }

    // 检查品质页的红点
    public void CheckQulityUpRedPoint()
    {
        // Only the quality marker is recomputed here, with the same remove-then-set pattern.
        List<LevelSelectData> data_list = LevelSelectDataManager.m_LevelSelectData;
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Quality_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            if (IsQulityUpRedPoint(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Quality_ID);
                break;
            }
        }
    }

    // 检查升星界面的红点
    public void CheckStarUpRedPoint()
    {
        // Only the star marker is recomputed here, with the same remove-then-set pattern.
        List<LevelSelectData> data_list = LevelSelectDataManager.m_LevelSelectData;
        HintManager.Instance().RefreshHintRemovePoint(HintManager.Hint_Hero_List_Star_ID);
        for (int i = 0; i < data_list.Count; i++)
        {
            if (IsHeroCanStarUp(data_list[i]))
            {
                HintManager.Instance().RefreshHintPoint(HintManager.Hint_Hero_List_Star_ID);
                break;
            }
        }
    }


    /// <summary>
    /// True when any equipment slot of the hero passes CheckEquipCanTP; for a non-null hero,
    /// m_Equip must be non-null.
    /// </summary>
    public bool CheckTuPoRedPoint(LevelSelectData heroData)
    {
        if (heroData == null)
        {
            return false;
        }
        for (int i = 0; i < heroData.m_Equip.Length; i++)
        {
            MHeroEquipItem _EquipData = heroData.m_Equip[i];
            if (CheckEquipCanTP(heroData.m_Equip[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查装备是否可以突破
    /// </summary>
    /// <param name="equipData">装备信息</param>
    /// <returns></returns>
    public bool CheckEquipCanTP(MHeroEquipItem equipData)
    {
        // Break-through requires, in this order: the slot unlocked, meaning player level at least
        // the slot's m_RoleLevel and its battle, when set and found, cleared with at least one
        // star; strength level at GetStrengthMax; quality below CardEquipDataManager.maxQuality;
        // the quality step's role level met; and enough of every cost goods. A battle id that
        // finds no battle info counts as unlocked, and a cost goods id with no entry is skipped
        // rather than failing.
        if (equipData == null)
        {
            return false;
        }
        // 检查自身状态是否开启
        CardEOpenLimit limit = CardEquipDataManager.Instance().GetOpenLimit(equipData.position);
        battle_info battle = DataManager.GetBattleInfo(limit.m_BattleID);
        if (limit.m_RoleLevel > HeroData.s_heroData.m_Level || ((limit.m_BattleID != 0) && (battle != null) && (battle.star <= 0)))
        {
            return false;
        }
        CardEquipQulityData _QData;
        if (equipData.level < equipData.GetStrengthMax())
        {
            // 如果级别不够 或者 没开启 直接返回 fasle
            return false;
        }
        if (equipData.qulity >= CardEquipDataManager.maxQuality)
        {
            return false;
        }
        _QData = equipData.GetQulityData();
        if (_QData.m_RoleLevel > HeroData.s_heroData.m_Level)
        {
            return false;
        }
        for (int j = 0; j < _QData.m_CastGoods.Length; j++)
        {
            goods_base _TGoods = DataManager.Instance().GetGoodsFromID(_QData.m_CastGoods[j]);
            if (_TGoods != null && _QData.m_CastGoodsCount[j] > _TGoods.countNumber)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 检查装备是否可以强化
    /// </summary>
    /// <param name="equipData">装备信息</param>
    /// <returns></returns>
    public bool CheckEquipCanQH(MHeroEquipItem equipData)
    {
        // Strengthening requires the same unlock test and a level below both the global maxLevel
        // and the item's GetStrengthMax. For positions 4 and up it also requires at least one
        // strength goods for that position, summed over GetStrGoodsByPos; positions below 4 have
        // no goods check here.
        if (equipData == null)
        {
            return false;
        }
        // 检查自身状态是否开启
        CardEOpenLimit limit = CardEquipDataManager.Instance().GetOpenLimit(equipData.position);
        battle_info battle = DataManager.GetBattleInfo(limit.m_BattleID);
        if (limit.m_RoleLevel > HeroData.s_heroData.m_Level || ((limit.m_BattleID != 0) && (battle != null) && (battle.star <= 0)))
        {
            return false;
        }
        if (equipData.level >= CardEquipDataManager.maxLevel)
        {
            return false;
        }
        if (equipData.level >= equipData.GetStrengthMax())
        {
            return false;
        }
        CardEquipStrAttData _Data = equipData.GetStrengData();
        if (equipData.position >= 4)
        {
            List<goods_Strength> _StrGoodsList = DataManager.Instance().GetStrGoodsByPos(equipData.position);
            int _StrGoodsNum = 0;
            for (int i = 0; i < _StrGoodsList.Count; i++)
            {
                _StrGoodsNum += _StrGoodsList[i].countNumber;
            }
            if (_StrGoodsNum <= 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 检查装备是否可以进阶
    /// </summary>
    /// <param name="equipData">装备信息</param>
    /// <returns></returns>
    public bool CheckEquipCanJX(MHeroEquipItem equipData, LevelSelectData heroData)
    {
        // Star-up requires the unlock test, a star below maxStar, player level at least starLevel,
        // and enough of each goods in the hero's star-up data for that position; missing goods
        // entries are skipped, as in CheckEquipCanTP.
        if (equipData == null || heroData == null)
        {
            return false;
        }
        // 检查自身状态是否开启
        CardEOpenLimit limit = CardEquipDataManager.Instance().GetOpenLimit(equipData.position);
        battle_info battle = DataManager.GetBattleInfo(limit.m_BattleID);
        if (limit.m_RoleLevel > HeroData.s_heroData.m_Level || ((limit.m_BattleID != 0) && (battle != null) && (battle.star <= 0)))
        {
            return false;
        }
        if (equipData.star >= CardEquipDataManager.maxStar || HeroData.s_heroData.m_Level < CardEquipDataManager.starLevel)
        {
            return false;
        }
        CardEquipStarUpData _Data = heroData.GetEquipStarUpData(equipData.position);
        for (int i = 0; i < _Data.m_GoodsCast.Length; i++)
        {
            goods_base _TGoods = DataManager.Instance().GetGoodsFromID(_Data.m_GoodsCast[i]);
            if (_TGoods != null && _Data.m_GoodsCount[i] > _TGoods.countNumber)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 检查是否可前往装备功能界面
    /// </summary>
    /// <param name="_LData"></param>
    /// <returns></returns>
    public bool CheckHeroCanGotoEquip(LevelSelectData _LData)
    {
        // True if any slot can be strengthened, broken through or starred up; the checks run in
        // that order and stop at the first true result. _LData must be non-null.
        for (int i = 0; i < _LData.m_Equip.Length; i++)
        {
            MHeroEquipItem _EquipData = _LData.m_Equip[i];
            if (CheckEquipCanQH(_EquipData) || CheckEquipCanTP(_EquipData) || CheckEquipCanJX(_EquipData, _LData))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when some hero below MAX_QULITY needs goods id for its next quality step and owns fewer
    /// than required; needing 5 while owning 2 returns true. A goods id with no entry is skipped,
    /// so it never counts as needed.
    /// </summary>
    public bool CheckHeroEquipNeed(int id)
    {
        for (int i = 0, count = LevelSelectDataManager.m_LevelSelectData.Count; i < count; i++)
        {
            LevelSelectData _LData = LevelSelectDataManager.m_LevelSelectData[i];
            int _Quality = _LData.GetQulity();
            if (_Quality >= HeroUIData.MAX_QULITY)
            {
                continue;
            }
            ActorData _AData = ActorDataManager.Instance().GetActorData(_LData.m_ID);
            ActorQulityData _QulityData = _AData.m_QulityDatas[_Quality];

            for (int j = 0; j < HeroUIData.MAX_QULITY_ITEMS; ++j)
            {
                int _GoodsID = _QulityData.m_QupGoods[j];
                if (_GoodsID != id)
                {
                    continue;
                }
                int _DesCount = _QulityData.m_QupGoodsCount[j];
                goods_base _Goods = DataManager.Instance().GetGoodsFromID(_GoodsID);
                if (_Goods == null)
                {
                    continue;
                }
                if (_Goods.countNumber < _DesCount)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Ids of heroes in training; null until assigned, which IsTraining treats as an empty list.
    /// </summary>
    public List<int> m_TrainingHeros;
    //判断玩家英雄是否被训练
    public bool IsTraining(int id)
    {
        // Linear search over the ids; a null list means no hero is training.
        if (null == m_TrainingHeros)
        {
            return false;
        }
        for (int i = 0; i < m_TrainingHeros.Count; i++)
        {
            if (m_TrainingHeros[i] == id)
            {
                return true;
            }
        }
        return false;
    }
}
