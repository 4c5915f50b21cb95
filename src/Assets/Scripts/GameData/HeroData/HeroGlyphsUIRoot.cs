/*
 * Builds and switches the hero glyph screens. Awake finds the GlyphsPanel, BottomLeft and effect
 * children under this object, attaches a controller component to each known sub-panel, and stores
 * both the GameObject and the component in static fields, so other code reaches them through the
 * class without holding a reference. OpenUI shows one sub-panel at a time by hiding the panel
 * recorded in lastActiveView and recording the new one, so it depends on Awake having run first.
 * OnDisable hides the effect objects so they are not left showing when the screen returns.
 */
using UnityEngine;

public class HeroGlyphsUIRoot : MonoBehaviour
{
	public static HeroUIGlyphs src_Glyphs;
    public static HeroUIGlyphsInfo src_GlyphsInfo;
	public static HeroUIGlyphsInfo2 src_GlyphsInfo2;
	public static HeroUIGlyphsInfo2 src_GlyphsInfoCurrent;
	public static HeroUIGlyphsSelect src_ChangeSelect;
	public static HeroUIGlyphsIntensify src_GlyphsIntensify;
    public static HeroUIGlyphsXiLian src_GlyphsXiLian;
    public static HeroUIGlyphsChuanCheng src_GlyphsChuanCheng;
    public static HeroUIGlyphsRongLian src_GlyphsRongLian;

	public static GameObject go_GlyphsInfo;
	public static GameObject go_GlyphsInfo2;
    public static GameObject go_GlyphsInfoCurrent;
    public static GameObject go_GlyphsChange;
    public static GameObject go_GlyphsXiLian;
    public static GameObject go_GlyphsPanel;
	public static GameObject go_GlyphsIntensify;
    public static GameObject go_GlyphsChuanCheng;
    public static GameObject go_GlyphsRongLian;
    public static GameObject go_ZBEffect;             //装备特效
    public static GameObject go_QHCGEffect;           //强化成功特效
    public static GameObject go_QHSBEffect;           //失败
    public static GameObject go_CCEffect;           

	/// <summary>
	/// The sub-panel currently shown. OpenUI hides it before showing another, so it must be
	/// non-null once Awake has run.
	/// </summary>
	private static GameObject lastActiveView;

	public static RaltavioGlyphs m_RaltavioGlyphs;

    void Awake()
    {
        // If any of these three children is missing, Awake exits before setting any static field,
        // and later OpenUI or OnDisable calls would then meet null references.
        var PanelRT = this.transform.FindChild("BottomLeft");
        var GlyphsRT = this.transform.FindChild("GlyphsPanel");
        var ui_ZBEffect = this.transform.FindChild("ui_chenggonghechengzhuangbei");
        if (null == GlyphsRT || null == PanelRT || null == ui_ZBEffect)
            return;

       
        HeroGlyphsUIRoot.go_GlyphsPanel = GlyphsRT.gameObject;
    
    
        HeroGlyphsUIRoot.go_ZBEffect = ui_ZBEffect.gameObject;
        src_Glyphs = HeroGlyphsUIRoot.go_GlyphsPanel.AddComponent<HeroUIGlyphs>();
        

        // Iterating a Transform visits only its direct children. A child whose name matches no
        // case gets no component, and a panel that is absent keeps whatever its static fields
        // already held.
        foreach (Transform each in PanelRT)
		{
            switch (each.name)
			{
                case "GlyphsInfo":                      //图鉴的详细页面
					go_GlyphsInfo = each.gameObject;
					src_GlyphsInfo = each.gameObject.AddComponent<HeroUIGlyphsInfo>();
					break;
				case "GlyphsIntensify":                 //图鉴的强化界面
					go_GlyphsIntensify = each.gameObject;
					src_GlyphsIntensify = each.gameObject.AddComponent<HeroUIGlyphsIntensify>();
					break;
				case "GlyphsChange":                    //图鉴的更换装备面板
					go_GlyphsChange = each.gameObject;
					src_ChangeSelect = each.gameObject.AddComponent<HeroUIGlyphsSelect>();
					break;
				case "GlyphsInfo2":                     //新获得图鉴的详细页面
					go_GlyphsInfo2 = each.gameObject;
					src_GlyphsInfo2 = each.gameObject.AddComponent<HeroUIGlyphsInfo2>();
					break;
                case "GlyphsInfoCurrent":                     //当前玩家使用图鉴的详细信息界面
					go_GlyphsInfoCurrent = each.gameObject;
					// This panel uses the same component type as GlyphsInfo2 but gets its own
					// instance, stored separately in src_GlyphsInfoCurrent.
					src_GlyphsInfoCurrent = each.gameObject.AddComponent<HeroUIGlyphsInfo2>();
					break;
                case "GlyphsXiLian":
                    go_GlyphsXiLian = each.gameObject;
                    src_GlyphsXiLian = each.gameObject.AddComponent<HeroUIGlyphsXiLian>();
                    break;
                case "GlyphsChuanCheng":
                    go_GlyphsChuanCheng = each.gameObject;
                    src_GlyphsChuanCheng = each.gameObject.AddComponent<HeroUIGlyphsChuanCheng>();
                    break;
                case "GlyphsRongLian":
                    go_GlyphsRongLian = each.gameObject;                    //熔炼界面
                    src_GlyphsRongLian = each.gameObject.AddComponent<HeroUIGlyphsRongLian>();
                    break;
                case "ui_diaowenqianghuachenggong":
                    go_QHCGEffect = each.gameObject;
                    break;
                case "ui_diaowenqianghuashibai":
                    go_QHSBEffect = each.gameObject;
                    break;
                case "ui_diaowenchuancheng":
                    go_CCEffect = each.gameObject;
                    break;
			}
		}
		// Because GlyphsInfo starts as the recorded view, the first OpenUI call hides that panel
		// before showing the requested one.
		lastActiveView = go_GlyphsInfo;
	}

	/// <summary>
	/// Passing Null while the XiLian panel is open hands closing to that panel's own close handler
	/// and leaves lastActiveView unchanged. Otherwise the current panel is hidden first, and a
	/// value matching no case, including Null with XiLian hidden, leaves every panel hidden.
	/// </summary>
	public static void OpenUI(EGlyphsUI InView)
	{
		if(InView == EGlyphsUI.Null && go_GlyphsXiLian.activeSelf)
		{
			src_GlyphsXiLian.OnClickCloseBtn(null);
			return;
		}

		lastActiveView.SetActive(false);
		
		switch(InView)
		{
			case EGlyphsUI.GlyphsChange:
				HeroGlyphsUIRoot.go_GlyphsChange.SetActive(true);
				HeroGlyphsUIRoot.lastActiveView = HeroGlyphsUIRoot.go_GlyphsChange;
				break;
			case EGlyphsUI.GlyphsInfo:
                HeroGlyphsUIRoot.go_GlyphsInfo.SetActive(true);
                
                lastActiveView = HeroGlyphsUIRoot.go_GlyphsInfo;
				break;
			case EGlyphsUI.GlyphsInfo2:
                HeroGlyphsUIRoot.go_GlyphsInfo2.SetActive(true);
				lastActiveView = HeroGlyphsUIRoot.go_GlyphsInfo2;
				break;
			case EGlyphsUI.GlyphsIntensify:
                HeroGlyphsUIRoot.go_GlyphsIntensify.SetActive(true);
                
				HeroGlyphsUIRoot.lastActiveView = HeroGlyphsUIRoot.go_GlyphsIntensify;
				break;
			case EGlyphsUI.GlyphsXiLian:
                HeroGlyphsUIRoot.go_GlyphsXiLian.SetActive(true);
                
				HeroGlyphsUIRoot.lastActiveView = HeroGlyphsUIRoot.go_GlyphsXiLian;
				break;
            case EGlyphsUI.GlyphsChuanCheng:
                HeroGlyphsUIRoot.go_GlyphsChuanCheng.SetActive(true);
                HeroGlyphsUIRoot.lastActiveView = HeroGlyphsUIRoot.go_GlyphsChuanCheng;
                break;
            case EGlyphsUI.GlyphsRongLian:
                HeroGlyphsUIRoot.go_GlyphsRongLian.SetActive(true);
                HeroGlyphsUIRoot.lastActiveView  = HeroGlyphsUIRoot.go_GlyphsRongLian;
                break;
		}
	}

	/// <summary>
	/// Shared close handler: it hides the given object when one is passed and plays the button
	/// sound either way.
	/// </summary>
	public static void OnClickCloseButton(GameObject InGameObj)
	{
		if(null != InGameObj)
			InGameObj.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
    /// <summary>
    /// Hiding the four effect objects on disable keeps them from showing the moment the screen is
    /// enabled again. This relies on Awake having assigned all four.
    /// </summary>
    void OnDisable()
    {

        go_ZBEffect.SetActive(false);
        go_QHCGEffect.SetActive(false);
        go_QHSBEffect.SetActive(false);
        go_CCEffect.SetActive(false);
    }

}
