/*
 * Floating pop-up text messages work as a queue: callers add a PopMsgInfo through PopMsgData,
 * PopMsgManager releases queued entries no more than one per frame, and each released entry is
 * drawn by a pooled PopMsgItem that rises and fades. PopMsgData is a lazily created singleton. Its
 * first Instance() call builds the manager object that parents every item. Both the queue and the
 * items count real time since startup, so Time.timeScale does not slow them. A finished item is
 * deactivated and returned to m_pItemObjs, and the next message reuses it instead of instantiating
 * the prefab again.
 */
using UnityEngine;
using System.Collections.Generic;
public class PopMsgItem : MonoBehaviour 
{
    /// <summary>
    /// Seconds after the item starts rising at which its alpha begins to fall from 1 toward 0.
    /// </summary>
    public const float CHANGE_COLOR_TIME = 0.3f;

    private float       m_lastTime = 1f;
    private bool        bDelay;
    private Vector3     m_pStartPos = Vector3.zero;
    private Vector3     m_pTargetPos = Vector3.zero;
    public  float       OFFSETY = 0.4f;
    public  int         FONT_SIZE = 22;
    private float       m_DelayTime;
    public  static Color           Color1 = new Color(1, 0x4F/255.0f, 0);
    public  static Color           Color2 = new Color(0x8D/255.0f, 0x5/255.0f, 0x5/255.0f);
    private float       m_Time;
    private float       m_CurTime;
    private UILabel     m_Info;
    private GameObject  m_pParentObj;
    private TweenScale m_Tween;
    public int m_Style = 0;
    private UISprite m_BG;
    /// <summary>
    /// Shared multiplier on the rise distance of all items; Init reads it, so a change only affects
    /// items initialised afterward.
    /// </summary>
    public static float s_OffsetScale = 1.0f;
    /// <summary>
    /// Caches the label, its child "Bg" sprite and a TweenScale. This runs before Init because the
    /// item is activated, or the component is added to an active object, before Init is called, and
    /// Init uses all three.
    /// </summary>
    private void OnEnable()
    {
        if (m_Info == null)
        {
            m_Info = gameObject.GetComponent<UILabel>();
        }
        if (m_BG == null)
        {
            m_BG = m_Info.transform.FindChild("Bg").GetComponent<UISprite>();
        }
        if (m_Tween == null)
            m_Tween = gameObject.AddComponent<TweenScale>();
    }
    private void Update()
    {
        // Accumulates real time between frames, so Init must have set m_CurTime before the first
        // Update.
        m_Time += Time.realtimeSinceStartup - m_CurTime;
        m_CurTime = Time.realtimeSinceStartup;
        // An item attached to an object whose parent UtilTools reports as disabled ends at once
        // and goes back to the pool.
        if (m_pParentObj != null && UtilTools.IsParentDisable(m_pParentObj))
        {
            PopMsgData.Instance().EndPopMsgItem(this);
            return;
        }
        // With the delay flag set, the item stays still until m_DelayTime has passed, then its
        // clock restarts at zero so the rise still uses the full m_lastTime.
        if (bDelay)
        {
			if (m_Time >= m_DelayTime)
            {
                bDelay = false;
                m_Time = 0f;
            }
            else
            {
                return;
            }
        }
        if (m_Time > m_lastTime)
        {
            PopMsgData.Instance().EndPopMsgItem(this);
            return;
        }

        transform.position = Vector3.Lerp(m_pStartPos, m_pTargetPos, m_Time / m_lastTime);
        if (m_Time >= CHANGE_COLOR_TIME)
        {
            // Alpha stays 1 until CHANGE_COLOR_TIME, then falls linearly to 0 at m_lastTime; with
            // m_lastTime 1.5 and m_Time 0.9, alpha is 1 - 0.6 / 1.2 = 0.5.
            float alpha = Mathf.Lerp(1, 0, (m_Time - CHANGE_COLOR_TIME) / (m_lastTime - CHANGE_COLOR_TIME));
            m_Info.color = new Color(m_Info.color.r, m_Info.color.g, m_Info.color.b, alpha);
        }
        else
        {
            float alpha = 1.0f;
            m_Info.color = new Color(m_Info.color.r, m_Info.color.g, m_Info.color.b, alpha);
        }
    }

    /// <summary>
    /// Resets a new or pooled item for one message and restarts its clock.
    /// </summary>
    public void Init(PopMsgInfo pInfo)
    {
        m_pStartPos = pInfo.m_Pos;
        // Rise distance scales with size: OFFSETY 0.4, scale 1 and size 1.1 give 0.44 units up.
        m_pTargetPos = m_pStartPos + Vector3.up * OFFSETY * s_OffsetScale * pInfo.m_Size;
        transform.position = m_pStartPos;
        m_Info.text = pInfo.m_Info;
        // Font size scales the same way: 22 * 1.1 = 24.2, which rounds to 24.
        m_Info.fontSize = Mathf.RoundToInt(FONT_SIZE * pInfo.m_Size);
        m_Info.color = pInfo.m_color;
        m_pParentObj = pInfo.m_Obj;
        m_lastTime = pInfo.m_LastTime;
        m_Time = 0;
        m_CurTime = Time.realtimeSinceStartup;
        m_Info.applyGradient = pInfo.m_NeedGradient;
        if (pInfo.m_NeedGradient)
        {
            m_Info.gradientTop = Color1;
            m_Info.gradientBottom = Color2;
            m_Info.effectStyle = UILabel.Effect.Shadow;
        }
        else
        {
            m_Info.effectStyle = UILabel.Effect.Outline;
        }
        // Only messages flagged m_bShowWhenDelay wait inside the item; the others have already
        // waited in the manager's queue.
        bDelay = pInfo.m_bShowWhenDelay;
        m_DelayTime = pInfo.m_DelayTime;
        m_Style = pInfo.m_ShowBgStyle;
        // Style 0 hides the background and stops the scale tween; styles 1 and 2 both restart the
        // tween, show the background and drop the text effect.
        if (m_Style == 0)
        {
            if (m_BG != null)
            {
                m_BG.gameObject.SetActive(false);
                m_Tween.enabled = false;
            }
            m_Info.effectStyle = UILabel.Effect.Outline;
        }
        else if (m_Style == 2)
        {
            m_Tween.enabled = true;
            m_Tween.ResetToBeginning();
            m_BG.gameObject.SetActive(true);
            m_Info.effectStyle = UILabel.Effect.None;
        }
        else if (m_Style == 1)
        {
            m_Tween.enabled = true;
            m_Tween.ResetToBeginning();
            m_BG.gameObject.SetActive(true);
            m_Info.effectStyle = UILabel.Effect.None;
        }
    }
}

/// <summary>
/// Drains the PopMsgData queue each frame using real-time deltas kept in m_RealTime.
/// </summary>
public class PopMsgManager : MonoBehaviour 
{
    public static readonly float DELAY_TIME = 0.2f;
    public float m_RealTime = 0;
    private void OnEnable()
    {
        m_RealTime = Time.realtimeSinceStartup;
    }
    private void Update()
    {
        float dt = Time.realtimeSinceStartup - m_RealTime;
        m_RealTime = Time.realtimeSinceStartup;
        if (PopMsgData.Instance().m_pInfos.Count == 0)
            return;
        // Drops queued entries whose object has a disabled parent before any entry is shown.
        for (int i = 0; i < PopMsgData.Instance().m_pInfos.Count; i++)
        {
            PopMsgInfo pInfo = PopMsgData.Instance().m_pInfos[0];
            if(pInfo.m_Obj != null && UtilTools.IsParentDisable(pInfo.m_Obj))
            {
                 PopMsgData.Instance().m_pInfos.Remove(pInfo);
                i--;
            }
        }

        // Only the head entry is handled each frame, so at most one message appears per frame.
        if (PopMsgData.Instance().m_pInfos.Count > 0)
        {
            PopMsgInfo pInfo = PopMsgData.Instance().m_pInfos[0];
            // Flagged entries are shown at once and wait their delay inside the item. Others
            // gather real time here and appear once it exceeds m_DelayTime, for example after 0.2
            // s with the default delay.
            if (pInfo.m_bShowWhenDelay)
            {
                PopMsgData.Instance().ShowPopMsgItem(pInfo);
                PopMsgData.Instance().m_pInfos.Remove(pInfo);
            }
            else
            {                
                pInfo.m_Time += dt;

                if (PopMsgData.Instance().m_pInfos[0].m_Time > pInfo.m_DelayTime)
                {
                    PopMsgData.Instance().ShowPopMsgItem(pInfo);
                    PopMsgData.Instance().m_pInfos.Remove(pInfo);
                }
            }
        }
    }
}
/// <summary>
/// Queued description of one message; m_Time is the real time it has waited at the head of the
/// queue.
/// </summary>
public class PopMsgInfo
{
    public string m_Info;
    public Vector3 m_Pos;
    public float m_Size;
    public GameObject m_Obj;//pos is sub of this obj.
    public float m_Time;
    public Color m_color;
    public float m_LastTime;
    public bool m_NeedGradient = false;
    public float m_DelayTime = PopMsgManager.DELAY_TIME;
    public bool m_bShowWhenDelay = false;    
    public int m_ShowBgStyle = 0;
}
public class PopMsgData
{
    private static PopMsgData _instance;
    public List<PopMsgInfo> m_pInfos = new List<PopMsgInfo>();
    public List<PopMsgItem> m_pItemObjs = new List<PopMsgItem>();
    /// <summary>
    /// Static so that the static Init can store the manager whose transform parents every new item.
    /// </summary>
    private static PopMsgManager m_pManager = null;
    /// <summary>
    /// Background style copied into each PopMsgInfo when it is queued; the background helpers set
    /// it to 1 around a single ShowPopMsg call and back to 0.
    /// </summary>
    public static int s_ShowBGStyle = 0;
    public static Color RED_FIGHT = new Color(1, 167.0f/255.0f, 167.0f/255.0f);
    /// <summary>
    /// Creating the singleton also runs Init, so the first call builds the manager GameObject.
    /// </summary>
    public static PopMsgData Instance()
    {
        if (_instance == null)
        {
            _instance = new PopMsgData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(RankListUIData) + " as singleton!");
            }
            Init();
        }
        return _instance;
    }

    public static void Init()
    {
        GameObject pobj = new GameObject();
        pobj.name = "PopManager";
        pobj.layer = 21;
        // Parented under the Camera child of UI root 4, on layer 21, with its item panel at depth
        // 42.
        pobj.transform.parent = UIManager.Instance().GetUIRoot4().transform.FindChild("Camera");
		UtilTools.InitGameObject(pobj);
        m_pManager = pobj.AddComponent<PopMsgManager>();
        UIPanel pPanel = pobj.AddComponent<UIPanel>();
        pPanel.depth = 42;
    }
    public void ShowFightPopMsg(string pMsg, Vector3 pos)
    {
        // Fight messages use size 1.1, a 1.2 s life, a gradient with shadow, and a 0.5 s wait
        // inside the item rather than in the queue.
        ShowPopMsg(pMsg, pos, RED_FIGHT, null, 1.1f, 1.2f, true, 0.5f, true);
    }
    public void ShowPopBgMsg(string _str)
    {
        s_ShowBGStyle = 1;
        Instance().ShowPopMsg(_str, new Vector3(0, -0.6f, 0), Color.red, null, 1f, 1.5f, false, 0.4f, true);
        s_ShowBGStyle = 0; 
    }
    public void ShowPopBgMsgGreen(string _str)
    {
        s_ShowBGStyle = 1;
        Instance().ShowPopMsg(_str, new Vector3(0, -0.6f, 0), Color.green, null, 1f, 1.5f, false, 0.2f, true);
        s_ShowBGStyle = 0;
    }
    public void ShowPopMsg(string pMsg, GameObject pObj = null, float time = 1f)
    {
        ShowPopMsg(pMsg, new Vector3(0, -0.5f, 0), Color.red, pObj, 1f, time);
    }
    public void ShowPopMsg(string pMsg, Color pColor)
    {
        ShowPopMsg(pMsg, new Vector3(0, -0.5f, 0), pColor, null, 1f, 1f);
    }
	public void ShowPopMsg(string pMsg, Color pColor, float pTime, GameObject pObj = null)
    {
        ShowPopMsg(pMsg, new Vector3(0, -0.5f, 0), pColor, pObj, 1f, pTime);
    }
    public void ShowPopMsg(string pMsg, Color pColor, Vector3 pos, GameObject pObj = null)
    {
        ShowPopMsg(pMsg, pos, pColor, pObj, 1f, 1f);
    }
    /// <summary>
    /// Every other overload ends here; this only queues the entry, and PopMsgManager.Update decides
    /// when it becomes visible.
    /// </summary>
    public void ShowPopMsg(string pMsg, Vector3 pos, Color color, GameObject obj = null, float size = 1f, float lastTime = 1f, bool needGradient = false, float delayTime = 0.2f, bool showWhenDelay = false)
    {
        PopMsgInfo pInfo = new PopMsgInfo();
        pInfo.m_Info = pMsg;
        pInfo.m_Obj = obj;
        pInfo.m_Pos = pos;
        pInfo.m_Size = size;
        pInfo.m_Time = 0;
        pInfo.m_color = color;
        pInfo.m_LastTime = lastTime;
        pInfo.m_NeedGradient = needGradient;
        pInfo.m_DelayTime = delayTime;
        pInfo.m_bShowWhenDelay = showWhenDelay;
        pInfo.m_ShowBgStyle = s_ShowBGStyle;
        m_pInfos.Add(pInfo);
    }

    /// <summary>
    /// The pooled item is activated before Init so that OnEnable has cached the label, background
    /// and tween that Init uses.
    /// </summary>
    public void ShowPopMsgItem(PopMsgInfo pInfo)
    {
        if (m_pItemObjs.Count > 0)
        {
            PopMsgItem pItem = (PopMsgItem)m_pItemObjs[0];
            pItem.gameObject.SetActive(true);
            pItem.Init(pInfo);
            m_pItemObjs.RemoveAt(0);
            return;
        }
        

        // With an empty pool a new object comes from the prefab; adding PopMsgItem to the already
        // active object runs its OnEnable before Init.
        GameObject go = GameObject.Instantiate(ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_PopMsgUI"))) as GameObject;
        go.SetActive(true);
        PopMsgItem pItem2 = go.AddComponent<PopMsgItem>();
        go.transform.parent = m_pManager.transform;
		UtilTools.InitGameObject(go);
        pItem2.Init(pInfo);
        // Label width is the screen width less 30 pixels per side, with height 22.
        go.GetComponent<UILabel>().SetDimensions(Screen.width - 2 * 30, 22);
    }

    /// <summary>
    /// Returns an item to the pool; the next ShowPopMsgItem takes pooled items from the front.
    /// </summary>
    public void EndPopMsgItem(PopMsgItem pItem)
    {
        pItem.gameObject.SetActive(false);
        m_pItemObjs.Add(pItem);
    }
}
