/*
 * Binds one group entry onto a five-slot NGUI row. Awake finds the name label, the background, the
 * two status objects, and the head, background and tip sprites of each slot under the Content
 * child. Refresh copies a LevelGroupData into those widgets. OnClick passes the name, description
 * and name color stored by Refresh to LevelUI.ShowGroupDetail.
 */
using UnityEngine;

/// <summary>
/// Refresh reads the two arrays in parallel by slot index, and a negative quality marks an inactive
/// slot or group.
/// </summary>
public class LevelGroupData
{
    //命格的名字
    public string m_GroupName;
    //命格的品质
    public int m_GroupQulity;
    //当前是不是激活
    public bool isGroupEnable;
    //当前命格的属性加成
    public string m_Des;
    //命格包含的任务
    public int[] m_Heads = new int[5];
    //命格包含任务的品质
    public int[] m_Qulitys = new int[5];
    
}

public class LevelUIGroupItem : MonoBehaviour 
{
    //命格的名字
    public UILabel m_GroupName;
    //命格的BG
    public UISprite m_GroupBG;
    //当前命格的属性加成
    public string m_Des;

    //显示不激活
    public GameObject m_NotActive;
    //显示激活
    public GameObject m_Active;


    public LevelUI m_LevelUI;

    /// <summary>
    /// 显示头像的5个位置的图示
    /// </summary>
    public UISprite[] m_Heads = new UISprite[5];
    /// <summary>
    /// 显示头像图示的背景
    /// </summary>
    public UISprite[] m_HeadBG = new UISprite[5];
    /// <summary>
    /// 显示头像图示是否不激活的Tip
    /// </summary>
    public UISprite[] m_Tips = new UISprite[5];


    //不激活命格的颜色
    public Color _GRAY_COLOR = new Color(0.3f, 0.3f, 0.3f, 0.6f);

    /// <summary>
    /// The prefab must contain Content/Head1 to Head5, each with Head, Bg and Tip children; if a
    /// path is absent, FindChild returns null and GetComponent throws.
    /// </summary>
    public void Awake() 
    {

        Transform pContent = transform.FindChild("Content");

        // Child names are 1-based, so i = 0 looks up "Head1/Head", "Head1/Bg" and "Head1/Tip".
        for (int i = 0; i < m_Heads.Length; ++i)
        {
            m_Heads[i] = pContent.FindChild("Head" + (i + 1) + "/Head").GetComponent<UISprite>();
            m_HeadBG[i] = pContent.FindChild("Head" + (i + 1) + "/Bg").GetComponent<UISprite>();
            m_Tips[i] = pContent.FindChild("Head" + (i + 1) + "/Tip").GetComponent<UISprite>();
        }
        m_GroupName = pContent.FindChild("Label").GetComponent<UILabel>();
        m_GroupBG = pContent.FindChild("Bg").GetComponent<UISprite>();
        m_NotActive = pContent.FindChild("Label2").gameObject;
        m_Active = pContent.FindChild("Label3").gameObject;
    }


    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_data"></param>
    public void Refresh(LevelGroupData _data) 
    {

        m_GroupName.color = UtilTools.GetQualityColor(_data.m_GroupQulity);
        m_GroupName.text = _data.m_GroupName;

        for (int i = 0; i < m_Heads.Length; ++i) 
        {
            // A slot is greyed with the "no" tip only when its quality is negative and its head id
            // is non-zero; a zero head with a negative quality takes the white branch.
            int pQulity = _data.m_Qulitys[i];
            m_Heads[i].spriteName = _data.m_Heads[i].ToString();

            //如果未激活
            if (pQulity < 0 && _data.m_Heads[i] != 0)
			{				
				m_Heads[i].color = m_HeadBG[i].color = _GRAY_COLOR;
                m_Tips[i].spriteName = "no";
                m_Tips[i].gameObject.SetActive(true);
            }
            else 
            {
                m_Heads[i].color = m_HeadBG[i].color = Color.white;
                m_Tips[i].spriteName = "yes";

                //显示Tip
                if (_data.m_Heads[i] != 999) 
                {
                    // The "yes" tip is shown for every head id except 999, which hides it.
                    m_Tips[i].gameObject.SetActive(true);
                }
                else 
                {
                    m_Tips[i].gameObject.SetActive(false);
                }
            }
            
            // The background comes from the raw quality, including negative values, whichever
            // color branch ran.
            m_HeadBG[i].spriteName = UtilTools.GetHeadBGByQulity(_data.m_Qulitys[i]);
        }


        // Kept only so OnClick can forward it.
        m_Des = _data.m_Des;
        
        
        //未激活
        if (_data.m_GroupQulity < 0)
        {
            m_NotActive.gameObject.SetActive(true);
            m_Active.gameObject.SetActive(false);
        }
        //已经激活
        else 
        {
            m_NotActive.gameObject.SetActive(false);
            m_Active.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// Reads back the label text and color set by Refresh; m_LevelUI is never assigned in this
    /// class, so it has to be set from outside before a click.
    /// </summary>
    public void OnClick () {
        m_LevelUI.ShowGroupDetail(m_GroupName.text, m_Des, m_GroupName.color);
    }
}
