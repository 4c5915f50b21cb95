/*
 * Drives one hero model in the line-up scene. SetIn slides it from a reborn position to its idle
 * slot over m_InIickTime seconds. SetOut moves it forward and fades its first material over
 * m_OutTickTime, then removes it from LineUpUIData.s_LineUpHeroUIs and destroys it. Select and
 * UnSelect let touch input drag it at a fixed offset from
 * LevelLineUpTouchManager.mSelectHeroCurPos. When a slide-in ends, the hero plays a one-shot
 * "random" animation on every settled hero of its active line-ups, and Update returns those heroes
 * to "idle" once that clip stops.
 */
using UnityEngine;

public class LineUpHeroUI : MonoBehaviour
{
    public LevelSelectData m_Hero;

    //重生位置
    public Vector3 m_RebornPos;
    //平时处于的位置
    public Vector3 m_IdlePos;
    //时间 （计时）
    public float m_InTick;

    //滑入需要的时间
    public float m_InIickTime = 0.5f;
    
    //左右滑动的速度
    public float m_LeftSpeed = 2.0f;
    //当前正在滑入
    public bool m_bIn = true;

    //是否正在滑出
    public bool m_bOut;

    //滑出计数
    public float m_OutTick;
    //滑出时间
    public float m_OutTickTime = 0.4f;
    
    //是否被选定
    public bool m_bSelect;

    //碰撞体
    public BoxCollider m_Collider;
    public Animation m_Anim;

    //是不是正在播放换乎乎的动画
    public bool m_InHuanHu;

    public Vector3 m_SelectHeroPosOffset;
    /// <summary>
    /// A null collider serves as the first-time flag: Init adds the BoxCollider, so re-enabling the
    /// object does not add a second one.
    /// </summary>
    void OnEnable()
    {
        if (m_Collider == null)
        {
            Init();
        }
    }

    private void Init()
    {
        m_Collider = gameObject.AddComponent<BoxCollider>();
        m_Collider.size = new Vector3(0.5f, 0.4f, 0.5f);
        transform.localEulerAngles = new Vector3(0, 100, 0);
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        m_Anim = gameObject.GetComponent<Animation>();
    }

    private void Update()
    {
        UpdateIn();
        UpdateOut();
        UpdateSelect();
        // m_InHuanHu is set by another hero's UpdateIn and cleared here, in SetIn or in SetOut.
        if (m_InHuanHu && !m_Anim.isPlaying)
        {
            m_InHuanHu = false;
            PlayAnim("idle");
        }
    }

    /// <summary>
    /// 设置滑入的参数
    /// </summary>
    /// <param name="pHero"></param>
    public void SetIn(LevelSelectData pHero)
    {
        m_InHuanHu = false;
        m_Hero = pHero;
        // The idle slot uses the line-up index directly, but the reborn slot uses it modulo 3;
        // index 4 starts at reborn position 1 and ends at target position 4.
        int index = LevelSelectDataManager.GetLineUpIndex(m_Hero);
        m_RebornPos = LineUpUIData.s_LineUpHeroRebornPos[index % 3];
        m_IdlePos = LineUpUIData.s_LineUpHeroTargetPos[index];
        
        m_bIn = true;
        PlayAnim("run");
    }

    public void SetOut()
    {
        m_InHuanHu = false;
        UnSelect();
        m_bOut = true;
        PlayAnim("run");
    }

    /// <summary>
    /// Does nothing without an Animation component; a non-looping clip uses ClampForever, so it
    /// holds its last frame.
    /// </summary>
    public void PlayAnim(string _Anim,bool isLoop = true)
    {
        if (m_Anim != null)
        {
            m_Anim.Play(_Anim);
            if (isLoop)
            {
                m_Anim.wrapMode = WrapMode.Loop;
            }
            else
            {
                m_Anim.wrapMode = WrapMode.ClampForever;            
            }            
        }
    }

    /// <summary>
    /// 移除并销毁
    /// </summary>
    public void Remove()
    {
        LineUpUIData.s_LineUpHeroUIs.Remove(this);
        DestroyImmediate(gameObject);
    }

    private void UpdateIn()
    {
        // While the grid's parent is disabled the tick does not advance, so the slide resumes
        // where it paused.
        if (UtilTools.IsParentDisable(LineUpUIData.m_LineUpGrid))
        {
            return;
        }
        //如果需要滑入，一段时间内完成滑入的效果
        if (m_bIn)
        {
            m_InTick += Time.deltaTime;

            //在指定的时间内 完成从m_RebornPos滑动到m_IdlePos
            if (m_InTick < m_InIickTime)
            {             
                // With the 0.5 s default, a tick of 0.25 places the model halfway between the two
                // positions.
                var temp = Vector3.Lerp(m_RebornPos, m_IdlePos, m_InTick / m_InIickTime);
                transform.localPosition = temp;
            }
            //如果滑入以后，取消滑动的状态
            else
            {
                // Snaps exactly to the idle position, because the lerp branch stops before t
                // reaches 1.
                transform.localPosition = m_IdlePos;
                m_bIn = false;

                PlayAnim("idle");

                if (!string.IsNullOrEmpty(m_Hero.m_TipString))
                {
                    // The popup style is 1 only for this call and is then reset to 0; clearing the
                    // tip string makes it show once per OnClickItem that set it.
                    PopMsgData.s_ShowBGStyle = 1;
                    PopMsgData.Instance().ShowPopMsg(m_Hero.m_TipString, new Vector3(0, -0.6f, 0), Color.white);
                    PopMsgData.s_ShowBGStyle = 0;
                    m_Hero.m_TipString = string.Empty;
                }
                ActorData pActorData = ActorDataManager.Instance().GetActorData(m_Hero.m_ID);
                if (pActorData != null)
                {
                    // For each active line-up of this hero and each positive hero id in it, every
                    // hero UI that is neither sliding in nor out is checked by actor id. Because
                    // m_bIn was just cleared, this hero can match itself.
                    for (int i = 0; i < m_Hero.m_ActiveLineUps.size; i++)
                    {
                        LineUpData pLineUp = ActorDataManager.Instance().GetLineUpData(m_Hero.m_ActiveLineUps[i]);
                        for (int j = 0; j < pLineUp.Heros.Length; j++)
                        {
                            if (pLineUp.Heros[j] > 0)
                            {
                                for (int z = 0; z < LineUpUIData.s_LineUpHeroUIs.size; z++)
                                {
                                    LineUpHeroUI pLineUpHero = LineUpUIData.s_LineUpHeroUIs[z];
                                    if (pLineUpHero != null && !pLineUpHero.m_bIn && !pLineUpHero.m_bOut)
                                    {
                                        int lineUpHeroID = pLineUpHero.m_Hero.m_ID;
                                        ActorData pLineUpActor = ActorDataManager.Instance().GetActorData(lineUpHeroID);
                                        if (pLineUpActor.m_ID == pLineUp.Heros[j])
                                        {
                                            pLineUpHero.PlayAnim("random", false);
                                            pLineUpHero.m_InHuanHu = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }



    /// <summary>
    /// 滑出
    /// </summary>
    private void UpdateOut()
    {
        if (m_bOut)
        {
            m_OutTick += Time.deltaTime;

            //滑动距离
            if (m_OutTick < m_OutTickTime)
            {
                //目前是直接朝自己方向向前移动
                transform.Translate(Vector3.forward * Time.deltaTime * m_LeftSpeed);

                //颜色值往0设置
                Color pColor = transform.GetComponent<ModeFlag>().m_Materials[0].color;
                // With the 0.4 s default, a tick of 0.1 gives alpha 0.75; Translate moves along
                // local forward at m_LeftSpeed units per second.
                pColor.a = 1 - m_OutTick / m_OutTickTime;
                transform.GetComponent<ModeFlag>().m_Materials[0].color = pColor;
            }
            else
            {
                LineUpUIData.s_LineUpHeroUIs.Remove(this);
                DestroyImmediate(gameObject);
            }
        }
    }

    private void UpdateSelect()
    {
        if (m_bSelect)
        {
            // Follows the touch point plus the offset captured in Select, so the model does not
            // jump under the finger.
            transform.localPosition = LevelLineUpTouchManager.mSelectHeroCurPos + m_SelectHeroPosOffset;            
        }
    }
    /// <summary>
    /// 点击响应事件
    /// </summary>
    public void OnClick()
    {
        // Clicks are ignored while a guide runs; the camera move starts for any other click, but
        // only a settled hero removes itself.
        if (GuideManager.CheckGuideRuning())
        {
            return;
        }
        LevelUIData.Instance().s_LevelUI.StartMoveLineUpCamera();

        //如果不是滑出且不是滑入
        if (!m_bOut && !m_bIn)
        {
            LineUpUIData.RemoveLineUpHero(m_Hero);
        }
    }
	
	/// <summary>
	/// 触摸式选择
	/// </summary>
	public void Select()
	{
		// The guard captures the offset once per drag; the collider stays off until UnSelect.
		if (!m_bSelect)
		{
			m_bSelect = true;
			
			transform.GetComponent<ModeFlag>().m_Materials[0].SetFloat("_RimPower", 0);
			// 不允许碰撞，否则会奇怪
			m_Collider.enabled = false;
			m_SelectHeroPosOffset = transform.localPosition - LevelLineUpTouchManager.mSelectHeroCurPos;
		}
	}
	
	/// <summary>
	/// 触摸式取消选择
	/// </summary>
	public void UnSelect()
	{			
		// Runs unconditionally, including from SetOut: it restores rim power 0.7 and snaps the
		// model back to m_IdlePos.
		m_bSelect = false;
		// 恢复正常
		transform.GetComponent<ModeFlag>().m_Materials[0].SetFloat("_RimPower", 0.7f);
		transform.localPosition = m_IdlePos;
		m_Collider.enabled = true;
	}
}
