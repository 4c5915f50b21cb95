/*
 * Runs floating battle tips: each BattleMsg is one pooled text-and-icon popup. Init picks its
 * text, icon, lifetime, optional start delay and a source and target position from its TIPTYPE.
 * Step, called once per frame by its owner, then runs a type-specific scale, move and fade
 * animation until m_StayTime has passed. Stop hides the tip and queues it in the static s_StopList
 * for the owner to collect. HURTWAVE and buff-type tips also join a static per-slot stack
 * (s_HurtTipList or s_BuffTipList, picked by m_Index), so each new tip in a slot pushes the older
 * ones upward; they leave that stack on Stop.
 */
using UnityEngine;

public class BattleMsg : MonoBehaviour
{
	/// <summary>
	/// Peak scale of the child label and icon during the pop in UpdateDefault, multiplied by
	/// m_RunScale.
	/// </summary>
	public const float _S_ = 1.45f;
	/// <summary>
	/// Peak whole-object scale during the pop in UpdateBuff and UpdateBuff2; Init also uses it as
	/// the default lifetime in seconds.
	/// </summary>
	public const float _SB_ = 1.2f; 

    /// <summary>
    /// Set by Init; the manager uses it as the pool key on release, so a tip is only reused for the
    /// same resource.
    /// </summary>
    public MSG_RES resType;
	
	private TIPTYPE type;	
	private UILabel m_lable;
    private UISprite m_Icon;
	
	/// <summary>
	/// Animation phase of the Update* methods; each moves it on at most one phase per frame, and
	/// Init resets it to 0.
	/// </summary>
	private int _Step;
	/// <summary>
	/// Lifetime in seconds, counted from when the tip becomes visible; Step calls Stop once
	/// m_curTime reaches it.
	/// </summary>
	private float m_StayTime;
	private float m_curTime;
	/// <summary>
	/// Local positions between which the late phase of each animation moves the tip; the stacking
	/// methods rewrite their y.
	/// </summary>
	private Vector3 m_Target;
	private Vector3 m_Source;
	
	/// <summary>
	/// Set by Stop and cleared by Init; while set, Step does nothing and a second Stop returns at
	/// once.
	/// </summary>
	private bool stop;
    /// <summary>
    /// While set, Step only counts showDelayTime down and the object stays hidden.
    /// </summary>
    private bool bDelay;

    private Vector3 scaleValue = Vector3.one;
    private Vector3 PosValue = Vector3.zero;

    float showDelayTime = 0.2f;
    public float m_Scale = 2.0f;

    public float m_RunScale = 1.0f;
    /// <summary>
    /// Stack slot; it must lie in 0..11, the length of the static stack arrays.
    /// </summary>
    public int m_Index = 0;

    public bool moveEnd = false; 
    /// <summary>
    /// Camera shake strength; a HURTWAVE tip applies 0.05 times this when it appears after a delay.
    /// </summary>
    public float m_Shake =0;

    /// <summary>
    /// Tips stopped since the manager last collected them; BattleMsgManager pools them and clears
    /// the list.
    /// </summary>
    public static NList<BattleMsg> s_StopList = new NList<BattleMsg>();
    public static Color COLOR_SKILL_TOP = new Color(1.0f, 0.6431373f, 0.0f);
    /// <summary>
    /// One stack per slot index; an entry stays null until the first tip for that slot appears.
    /// </summary>
    public static NList<BattleMsg>[] s_HurtTipList = new NList<BattleMsg>[12];
    public static NList<BattleMsg>[] s_BuffTipList = new NList<BattleMsg>[12];

   /// <summary>
   /// Maps each MSG_RES to a prefab path under UI/UIData; any value not tested here, such as ICON
   /// or SKILL, falls through to the UI_Tip8 path at the end.
   /// </summary>
   public static string  GetMsgRes(MSG_RES _res)
   {
      
       if (_res == MSG_RES.BLACK)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip0");
       }
       if (_res == MSG_RES.YELLOW)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip1");
       }
       else if (_res == MSG_RES.RED)
       {
          return TextManager.GetUIDataPath("UI/UIData/UI_Tip2");
       }
       else if (_res == MSG_RES.GREEN)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip3");
       }
       else if (_res == MSG_RES.BLUE)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip4");
       }
       else if (_res == MSG_RES.YELLOW2)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip5");
       }
       else if (_res == MSG_RES.DBACK)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip6");
       }
       else if (_res == MSG_RES.BLOOD)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip7");
       }
       else if (_res == MSG_RES.BUFF)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip9");
       }
       else if (_res == MSG_RES.BUFFHeath)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip10");
       }
       else if (_res == MSG_RES.GOLD)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip11");
       }
       else if (_res == MSG_RES.BOX)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip12");
       }
       else if (_res == MSG_RES.WOOD)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip13");
       }
       else if (_res == MSG_RES.BANG)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip14");
       }
       else if (_res == MSG_RES.BUFFPRO)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip15");
       }
       else if (_res == MSG_RES.BUFFPRO2)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip16");
       }
       else if (_res == MSG_RES.MIANYI)
       {
           return TextManager.GetUIDataPath("UI/UIData/UI_Tip17");
       }
       return TextManager.GetUIDataPath("UI/UIData/UI_Tip8");
   }

    /// <summary>
    /// Caches the child label "Tip" and sprite "Skill"; Init and every Update* method use them, so
    /// the prefab must have both children.
    /// </summary>
    void Awake()
    {
        if (m_lable == null)
        {
            m_lable = transform.Find("Tip").GetComponent<UILabel>();
            m_Icon = transform.Find("Skill").GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Makes room in this slot's stack: given len older tips and this tip's source y, the tip at
    /// index i gets source y + 20*(len - i), so the oldest sits highest. For example, len 2 and y
    /// 100 give 140 and 120. Each target is set 20 above its new source, and this tip is then
    /// appended as the newest, staying at y.
    /// </summary>
    public void ShowHurtWave()
    {
        if (s_HurtTipList[m_Index] == null)
        {
            s_HurtTipList[m_Index] = new NList<BattleMsg>();       
        }
        else
        {
            int len = s_HurtTipList[m_Index].size;
            float y = m_Source.y;
            for (int i = 0; i < len; i++)
            {
                s_HurtTipList[m_Index][i].m_Source.y = y+  20 * (len - i);
                // Only pushes tips upward: one already above its new source keeps its position,
                // and one below is snapped to the whole source vector.
                if (s_HurtTipList[m_Index][i].transform.localPosition.y < s_HurtTipList[m_Index][i].m_Source.y)
                {
                    s_HurtTipList[m_Index][i].transform.localPosition = s_HurtTipList[m_Index][i].m_Source;
                }
                s_HurtTipList[m_Index][i].m_Target.y = s_HurtTipList[m_Index][i].m_Source.y +20;
            }
        }
        s_HurtTipList[m_Index].Add(this);
    }

    /// <summary>
    /// Same stacking as ShowHurtWave, applied to buff tips in s_BuffTipList.
    /// </summary>
    public void SetBuffWave()
    {
        if (s_BuffTipList[m_Index] == null)
        {
            s_BuffTipList[m_Index] = new NList<BattleMsg>();
        }
        else
        {
            int len = s_BuffTipList[m_Index].size;
            float y = m_Source.y;
            for (int i = 0; i < len; i++)
            {
                s_BuffTipList[m_Index][i].m_Source.y = y + 20 *(len - i);
                if (s_BuffTipList[m_Index][i].transform.localPosition.y < s_BuffTipList[m_Index][i].m_Source.y)
                {
                    s_BuffTipList[m_Index][i].transform.localPosition = s_BuffTipList[m_Index][i].m_Source;
                }
                s_BuffTipList[m_Index][i].m_Target.y = s_BuffTipList[m_Index][i].m_Source.y + 20;

            }
        }
        s_BuffTipList[m_Index].Add(this);
    }

    /// <summary>
    /// Per-frame driver called by the manager. During a delay it only counts down. When the delay
    /// runs out it shows the tip, joins the stack for its type and returns, so m_curTime starts
    /// counting on the next frame. Otherwise it adds the frame time, stops at m_StayTime and
    /// dispatches to the animation for the type.
    /// </summary>
    public void Step()
	{
		
		if(stop)return;

        if (bDelay)
        {
            showDelayTime -= Time.deltaTime;
            if (showDelayTime <= 0f)
            {
                bDelay = false;
                this.gameObject.SetActive(true);
                if (type == TIPTYPE.HURTWAVE)
                {
                    ShowHurtWave();
                    // The shake only happens when a delayed HURTWAVE appears; an undelayed one
                    // joins its stack inside Init without a shake call.
                    CameraManager.Instance().ShakeCamera(0.05f * m_Shake);
                }
                else if (type == TIPTYPE.BUFFHURT || type == TIPTYPE.BUFFHEALTH || type == TIPTYPE.BuffPRO || type == TIPTYPE.BuffPRO2)
                {
                    SetBuffWave();
                }
            }
            return;
        }

		m_curTime+=Time.deltaTime;
		// A tip whose time has run out is stopped without drawing another animation frame.
		if(m_curTime>=m_StayTime)
		{
			Stop();
			return;
		}
		
		switch(type)
		{
		case TIPTYPE.CRIT:
        case TIPTYPE.BANG:
			UpdateCir();
			break;
        case TIPTYPE.SKILL:
        case TIPTYPE.SKILL2:
			UpdateSkill();
			break;
		case TIPTYPE.BLOOD:
        case TIPTYPE.DBACK:
			UpdateBuff();
			break;
            case TIPTYPE.HURTWAVE:
                UpdateDefault();
                break;
		case TIPTYPE.BUFFHURT:
        case TIPTYPE.BUFFHEALTH:
			UpdateBuff();
			break;
		case TIPTYPE.BuffPRO:
		case TIPTYPE.BuffPRO2:
			UpdateBuff2();
			break;
		// Types without a case here, such as HURT, HEALTH, MOVEBAR, ABSORB, MISS and the GOLD, BOX
		// and WOOD tips, use the default pop, hold and float.
		default:
			UpdateDefault();
			break;
		}
		
		if(m_curTime>=m_StayTime)
		{
			Stop();
		}
	}
	
	/// <summary>
	/// Hides the tip, queues it in s_StopList for the manager and takes it out of its stack.
	/// </summary>
	public void Stop()
	{
        if (stop) return;
        s_StopList.Add(this);
		this.gameObject.SetActive(false);
		stop = true;

        RemoveFromList();
	}

    /// <summary>
    /// Removes the tip from the stack matching its type; other types were never added, so nothing
    /// happens for them.
    /// </summary>
    public void RemoveFromList()
    {
        if (type == TIPTYPE.HURTWAVE)
        {
            if (s_HurtTipList[m_Index] != null)
            {
                s_HurtTipList[m_Index].Remove(this);
            }
        }
        else if (type == TIPTYPE.BUFFHURT || type == TIPTYPE.BUFFHEALTH || type == TIPTYPE.BuffPRO || type == TIPTYPE.BuffPRO2)
        {
            if (s_BuffTipList[m_Index] != null)
            {
                s_BuffTipList[m_Index].Remove(this);
            }
        }
    }
	
	/// <summary>
	/// Used for CRIT and BANG. During the first eighth of m_StayTime the label and icon grow from
	/// 0.5 to m_Scale. From half of m_StayTime on they fade, with t3 running from 0 to 1 as
	/// m_curTime goes from half to all of it. With BANG's 0.8 s that means growth over 0.1 s and a
	/// fade from 0.4 s to 0.8 s.
	/// </summary>
	public void UpdateCir()
	{
		if(_Step==0)
		{
			if(m_curTime*(float)(8)>=m_StayTime)
			{
				// The scale below is still written this frame with t at or past 1, which
				// Mathf.Lerp clamps to m_Scale; from the next frame the growth block is skipped.
				_Step = 2;
			}
			float t = m_curTime*(float)(8)/m_StayTime;
			float f = Mathf.Lerp(1.0f*0.5f,m_Scale,t);
			m_lable.transform.localScale = f*Vector3.one;
			m_Icon.transform.localScale = f*Vector3.one;
		}
		
		if(m_curTime*(float)(2)>=m_StayTime)
		{
			float t3 = (m_curTime*(float)(2)-m_StayTime)/m_StayTime;
			m_lable.alpha = Mathf.Lerp(1.0f,0f, t3);
			m_Icon.alpha = Mathf.Lerp(1.0f,0f, t3);
		}
		
		
	}
	
	public void UpdateBlood()
	{
		float t = m_curTime/m_StayTime;
		transform.localPosition = Vector3.Lerp(m_Source,m_Target,t);
		m_lable.alpha = Mathf.Lerp(1.0f,0f, t);	
		m_Icon.alpha = Mathf.Lerp(1.0f,0f, t);
	}
	
	/// <summary>
	/// Default timeline, in seconds from showing: from 0 to 0.05 the label and icon grow from 1 to
	/// _S_ times m_RunScale, phase 1 passes one frame, from 0.05 to 0.15 they shrink back to 1,
	/// they hold until 0.35, then move from m_Source to m_Target and fade over 0.8 s. Lerp clamps
	/// t, so from 1.15 s the tip rests at the target fully transparent until Stop at the 1.2 s
	/// default lifetime.
	/// </summary>
	public void UpdateDefault()
	{
		if(_Step==0)
		{
			if(m_curTime>=0.05f)
			{
				_Step = 1;
                m_lable.transform.localScale = _S_ * Vector3.one * m_RunScale;
                m_Icon.transform.localScale = _S_ * Vector3.one * m_RunScale;
			}	
			else
			{
				float t = m_curTime/0.05f;
				float f = Mathf.Lerp(1.0f,_S_,t);
                m_lable.transform.localScale = f * Vector3.one * m_RunScale;
                m_Icon.transform.localScale = f * Vector3.one * m_RunScale;
			}
			
		}
		else if(_Step==1)
		{
			// Phase 1 lasts exactly one frame and changes nothing.
			_Step = 2;
		}
		else if(_Step ==2)
		{
			float tt = m_curTime-0.05f;
			if(tt>=0.1f)
			{
				_Step = 3;
                m_lable.transform.localScale = Vector3.one * m_RunScale;
                m_Icon.transform.localScale = Vector3.one * m_RunScale;
			}
			else
			{
				float t = tt/0.1f;
				float f = Mathf.Lerp(_S_,1.0f,t);
                m_lable.transform.localScale = f * Vector3.one * m_RunScale;
                m_Icon.transform.localScale = f * Vector3.one * m_RunScale;
			}
		}
		else if(_Step==3)
		{
			float tt = m_curTime-0.15f;
			if(tt>=0.2f)
			{
				_Step = 4;
			}
		}
		else if(_Step==4)
		{
			// 0.35 is the 0.15 s end of the shrink plus the 0.2 s hold; t reaches 1 at 1.15 s.
			float tt = m_curTime-0.35f;
			float t = tt/(0.8f);
			transform.localPosition = Vector3.Lerp(m_Source,m_Target,t);
			m_lable.alpha = Mathf.Lerp(1.0f,0f, t);	
			m_Icon.alpha = Mathf.Lerp(1.0f,0f, t);
		}
	}

    /// <summary>
    /// 缩小放大
    /// </summary>
    public void UpdateBuff()
    {
        // Same timeline as UpdateDefault, but scales the whole object to _SB_ instead of the label
        // and icon to _S_; used for BLOOD, DBACK, BUFFHURT and BUFFHEALTH.
        if (_Step == 0)
        {
            if (m_curTime >= 0.05f)
            {
                _Step = 1;
                transform.localScale = _SB_ * Vector3.one * m_RunScale;
            }
            else
            {
                float t = m_curTime / 0.05f;
                float f = Mathf.Lerp(1.0f, _SB_, t);
                transform.localScale = f * Vector3.one * m_RunScale;
            }

        }
        else if (_Step == 1)
        {
            _Step = 2;
        }
        else if (_Step == 2)
        {
            float tt = m_curTime - 0.05f;
            if (tt >= 0.1f)
            {
                _Step = 3;
                transform.localScale = Vector3.one * m_RunScale;
            }
            else
            {
                float t = tt / 0.1f;
                float f = Mathf.Lerp(_SB_, 1.0f, t);
                transform.localScale = f * Vector3.one * m_RunScale;
            }
        }
        else if (_Step == 3)
        {
            float tt = m_curTime - 0.15f;
            if (tt >= 0.2f)
            {
                _Step = 4;
            }
        }
        else if (_Step == 4)
        {
            float tt = m_curTime - 0.35f;
            float t = tt / (0.8f);
            transform.localPosition = Vector3.Lerp(m_Source, m_Target, t);
            m_lable.alpha = Mathf.Lerp(1.0f, 0f, t);
            m_Icon.alpha = Mathf.Lerp(1.0f, 0f, t);
        }
    }

    /// <summary>
    /// Like UpdateBuff, but holds until 0.65 s and then moves and fades over 1.1 s; used for
    /// BuffPRO and BuffPRO2. With the 1.2 s lifetime Init gives these types, Stop comes when t is
    /// (1.2 - 0.65) / 1.1 = 0.5, so the tip is hidden halfway along its path at half alpha.
    /// </summary>
    public void UpdateBuff2()
    {
        if (_Step == 0)
        {
            if (m_curTime >= 0.05f)
            {
                _Step = 1;
                transform.localScale = _SB_ * Vector3.one * m_RunScale;
            }
            else
            {
                float t = m_curTime / 0.05f;
                float f = Mathf.Lerp(1.0f, _SB_, t);
                transform.localScale = f * Vector3.one * m_RunScale;
            }
        }
        else if (_Step == 1)
        {
            _Step = 2;
        }
        else if (_Step == 2)
        {
            float tt = m_curTime - 0.05f;
            if (tt >= 0.1f)
            {
                _Step = 3;
                transform.localScale = Vector3.one * m_RunScale;
            }
            else
            {
                float t = tt / 0.1f;
                float f = Mathf.Lerp(_SB_, 1.0f, t);
                transform.localScale = f * Vector3.one * m_RunScale;
            }
        }
        else if (_Step == 3)
        {
            float tt = m_curTime - 0.15f;
            if (tt >= 0.5f)
            {
                _Step = 4;
            }
        }
        else if (_Step == 4)
        {
            // 0.65 is the 0.15 s end of the shrink plus the 0.5 s hold.
            float tt = m_curTime - 0.65f;
            float t = tt / (1.1f);
            transform.localPosition = Vector3.Lerp(m_Source, m_Target, t);
            m_lable.alpha = Mathf.Lerp(1.0f, 0f, t);
            m_Icon.alpha = Mathf.Lerp(1.0f, 0f, t);
        }
    }
	
	/// <summary>
	/// Used for SKILL and SKILL2 with their 0.8 s lifetime. The whole object grows from 0.5 to 1
	/// over the first quarter, moves from m_Source toward m_Target with a cosine ease-in during the
	/// first half, then fades.
	/// </summary>
	public void UpdateSkill()
	{
        if (_Step == 0)
        {
            if (m_curTime <= m_StayTime / 4f)
            {
                float t = m_curTime / m_StayTime * 4f;
                float f = Mathf.Lerp(0.5f, 1.0f, t);
                transform.localScale = Vector3.one * f;
            }
            else
            {
                _Step = 1;
                transform.localScale = Vector3.one;
            }
        }

        // In the second half the position is no longer written, so the tip stays where the first
        // half left it, about 1 - cos 45° ≈ 0.29 of the way to the target. The fade value (2c -
        // S)/(2S) runs from 0 at half time to 0.5 at S, so alpha is 0.5 when Stop hides the tip.
        if (m_curTime >= m_StayTime / 2f)
        {
            m_lable.alpha = Mathf.Lerp(1.0f, 0f, (m_curTime * 2f - m_StayTime) / (2f * m_StayTime));
            m_Icon.alpha = Mathf.Lerp(1.0f, 0f, (m_curTime * 2f - m_StayTime) / (2f * m_StayTime));
        }
        else
        {
            float t = m_curTime / m_StayTime;
            // cos(90°·t) falls from 1 toward 0, so 1 - t starts slowly and speeds up.
            t = Mathf.Cos(Mathf.Deg2Rad * t * 90f);
            transform.localPosition = Vector3.Lerp(m_Source, m_Target,1 - t);
        }
	}
	
	/// <summary>
	/// Resets a pooled tip and sets it up for one message. It resets the lifetime to 1.2 s (_SB_),
	/// plus the elapsed time, phase, alpha, scales and delay. It then fills the label and icon by
	/// type and computes the target and source positions. Last, it either hides the tip until its
	/// delay runs out or joins the stack at once. nValue is the shown number, or the sprite name
	/// for skill tips; sValue is the buff icon name or the display text.
	/// </summary>
	public void Init(TIPTYPE _Type,MSG_RES _resType,int nValue,string sValue,Vector3 pos,float _delayTime = 0f,int Style =0,int _index = 0 ,float _runScale =1.0f,float _shake =0)
	{
		type = _Type;
        m_RunScale = _runScale;

        resType = _resType;
		transform.localScale = Vector3.one;
		transform.localPosition = Vector3.zero;
		stop = false;
		m_StayTime = _SB_;
		m_curTime = 0f;
		_Step = 0;
		m_lable.alpha = 1f;
		m_Icon.alpha = 1f;
		m_Scale = 1.0f;
        bDelay = false;

        // Any non-zero delay hides the tip until Step has counted it down; some types below add to
        // it or force a delay even when none was passed.
        if (_delayTime != 0f)
        {
            bDelay = true;
        }
        showDelayTime = _delayTime;

        // Largest random x jitter for non-stacking types; the GOLD, BOX and WOOD branch replaces
        // it.
        float offx = 30f;
        m_Icon.transform.localScale = m_Scale * Vector3.one;
        m_lable.transform.localScale = m_Scale * Vector3.one;
        m_Shake = _shake;
        m_Index = _index;

        if (_Type == TIPTYPE.HURTWAVE)
        {
            m_Icon.gameObject.SetActive(false);
            // Only the magnitude is shown, so damage appears without a sign whether it is passed
            // as positive or negative.
            m_lable.text = Mathf.Abs(nValue).ToString();
            m_StayTime = _SB_;
            m_Icon.transform.localScale = Vector3.one;
            m_lable.transform.localScale = Vector3.one;
        }
        else if (_Type == TIPTYPE.HURT || _Type == TIPTYPE.BUFFHURT || _Type == TIPTYPE.BuffPRO)
        {
            m_Icon.gameObject.SetActive(false);
            if (_Type == TIPTYPE.BuffPRO)
            {
                m_lable.text = sValue;
            }
            else
            {
                m_lable.text = Mathf.Abs(nValue).ToString();
            }
            if (_Type == TIPTYPE.BUFFHURT)
            {
                // BUFFHURT shows the buff icon named by sValue next to the number.
                m_Icon.gameObject.SetActive(true);
                m_Icon.spriteName = sValue;
                m_Icon.transform.localScale = Vector3.one;
                m_lable.transform.localScale = Vector3.one;               
            }
            else
            {
                m_StayTime = _SB_;
                m_Icon.transform.localScale = Vector3.one;
                m_lable.transform.localScale = Vector3.one;
            }

        }
        else if (_Type == TIPTYPE.HEALTH || _Type == TIPTYPE.BUFFHEALTH || _Type == TIPTYPE.BuffPRO2)
        {
            m_Icon.gameObject.SetActive(false);
            if (_Type == TIPTYPE.BuffPRO2)
            {
                m_lable.text = sValue;
            }
            else
            {
                m_lable.text = "+" + nValue.ToString();
            }
            if (_Type == TIPTYPE.BUFFHEALTH)
            {
                m_Icon.gameObject.SetActive(true);
                m_Icon.spriteName = sValue;
                m_Icon.transform.localScale = Vector3.one;
                m_lable.transform.localScale = Vector3.one;
            }
        }
        else if (_Type == TIPTYPE.MOVEBAR)
        {
            m_Icon.gameObject.SetActive(false);
            // A negative MOVEBAR value appears 0.2 s later than requested and keeps its minus
            // sign; a positive one gets a "+" and shows on time unless a delay was passed.
            if (nValue < 0)
            {
                this.gameObject.SetActive(false);
                bDelay = true;
                showDelayTime += 0.2f;
                m_lable.text = nValue.ToString();
            }
            else
            {
                m_lable.text = "+" + nValue.ToString();
            }

        }
        else if (_Type == TIPTYPE.CRIT)
        {
            m_Scale = 1.0f;
            m_Icon.gameObject.SetActive(true);
            m_lable.text = Mathf.Abs(nValue).ToString();
            m_lable.transform.localScale = 0.5f*Vector3.one;
            m_Icon.transform.localScale = 0.5f*Vector3.one;

        }
        else if (_Type == TIPTYPE.BANG)
        {
            // BANG shows only its icon and lasts 0.8 s.
            m_StayTime = 0.8f;
            offx = 30f;
            m_Scale = 1.0f;
            m_Icon.gameObject.SetActive(true);
            m_lable.gameObject.SetActive(false);
            m_lable.transform.localScale = 0.5f*Vector3.one;
            m_Icon.transform.localScale = 0.5f*Vector3.one;
        }
        else if (_Type == TIPTYPE.ABSORB)
        {
            m_Icon.spriteName = "absorb";
            m_Icon.gameObject.SetActive(true);
            m_lable.text = nValue.ToString();

        }
        else if (_Type == TIPTYPE.MISS)
        {
            m_Icon.gameObject.SetActive(true);
            m_Icon.spriteName = "miss";
            // MISS, MianYi and DiKang show only a sprite, sized to its image by MakePixelPerfect.
            m_Icon.MakePixelPerfect();
            m_lable.gameObject.SetActive(false);
        }
        else if (_Type == TIPTYPE.MianYi)
        {
            m_Icon.gameObject.SetActive(true);
            m_Icon.spriteName = "rit";
            m_Icon.MakePixelPerfect();
            m_lable.gameObject.SetActive(false);
        }
        else if (_Type == TIPTYPE.DiKang)
        {
            m_Icon.gameObject.SetActive(true);
            m_Icon.spriteName = "dikang";
            m_Icon.MakePixelPerfect();
            m_lable.gameObject.SetActive(false);
        }
        else if (_Type == TIPTYPE.BLOOD)
        {
            m_Icon.transform.localScale = Vector3.one;
            m_lable.transform.localScale = Vector3.one;
            m_Icon.gameObject.SetActive(true);
            m_lable.text = Mathf.Abs(nValue).ToString();
        }
        else if (_Type == TIPTYPE.DBACK)
        {
            m_Icon.transform.localScale = Vector3.one;
            m_lable.transform.localScale = Vector3.one;
            m_Icon.gameObject.SetActive(true);
            m_lable.text = Mathf.Abs(nValue).ToString();
        }
        else if (_Type == TIPTYPE.SKILL || _Type == TIPTYPE.SKILL2)
        {
            m_Icon.spriteName = nValue.ToString();
            m_Icon.gameObject.SetActive(true);
            m_Icon.transform.localScale = Vector3.one;
            m_lable.transform.localScale = Vector3.one;

            m_StayTime = 0.8f;
            m_lable.text = sValue;
            PosValue = Vector3.zero;
            // Shifts the label 12.5 units per character relative to four characters: a 4-character
            // text gives x 0, a 6-character one 25 and a 2-character one -25.
            PosValue.x = (-2 + sValue.Length * 0.5f) * 25;
            m_lable.transform.localPosition = PosValue;
            pos.y = pos.y + 50;

            // SKILL2 appears 0.3 s later than SKILL and 30 lower, so from the same pos it starts
            // at +20 instead of +50.
            if (_Type == TIPTYPE.SKILL2)
            {
                bDelay = true;
                showDelayTime += 0.3f;
                pos.y = pos.y - 30;
            }
        }
        else if (_Type == TIPTYPE.BOX || _Type == TIPTYPE.GOLD || _Type == TIPTYPE.WOOD)
        {
            // Integer Random.Range excludes its maximum, so this bound is -20 to 19, and a 0
            // result turns off x jitter below. These tips always appear at least 0.1 s late; BOX
            // tips come a further second later and 30 lower.
            offx = Random.Range(-20, 20);
            bDelay = true;
            showDelayTime += (0.1f);
            m_Scale = 1.0f;
            m_Icon.transform.localScale = m_Scale * Vector3.one;
            m_lable.transform.localScale = m_Scale * Vector3.one;
            m_Icon.gameObject.SetActive(true);
            m_lable.text = "+" + nValue.ToString();

            if (_Type == TIPTYPE.BOX)
            {
                bDelay = true;
                showDelayTime++;
                pos.y = pos.y - 30f;
            }
        }
		
		
		// The target is pos raised 20 for hurt and buff tips, 40 for BLOOD and DBACK and 30 for
		// the rest; HURT and HURTWAVE with Style 2 or 1 also shift 10 right or left.
		PosValue = pos;
		
        if (_Type == TIPTYPE.HURT || _Type == TIPTYPE.HURTWAVE)
        {
            PosValue.y = PosValue.y + 20f;
            if (Style == 2)
            {
                PosValue.x = PosValue.x + 10f;
            }
            else if (Style == 1)
            {
                PosValue.x = PosValue.x - 10f;
            }
        }
        else if (_Type == TIPTYPE.BUFFHURT || _Type == TIPTYPE.BUFFHEALTH || _Type == TIPTYPE.BuffPRO2 || _Type == TIPTYPE.BuffPRO)
        {
            PosValue.y = PosValue.y + 20f;
        }
        else if (_Type == TIPTYPE.BLOOD || _Type == TIPTYPE.DBACK)
        {
            PosValue.y = PosValue.y + 40;
        }
        else
        {
            PosValue.y = PosValue.y + 30f;
        }
		
		m_Target = PosValue;

		// Stacking types start exactly at pos, and their Style shift exists only in the target, so
		// they drift sideways as they rise. Other types start at a random offset from pos, with y
		// in -10..9 and MOVEBAR 40 lower. Their target x is then copied from the source, so they
		// only rise straight up.
		PosValue = pos;
        if (_Type == TIPTYPE.HURT || _Type == TIPTYPE.HURTWAVE || _Type == TIPTYPE.BUFFHURT || _Type == TIPTYPE.BUFFHEALTH || _Type == TIPTYPE.BuffPRO2 || _Type == TIPTYPE.BuffPRO)
        {
            m_Source = PosValue;
        }
        else
        {
            if (offx != 0f)
            {
                PosValue.x = PosValue.x + Random.Range(-offx, offx);
            }
            if (_Type != TIPTYPE.HURTWAVE)
            {
                PosValue.y = PosValue.y + Random.Range(-10, 10);
            }
            if (_Type == TIPTYPE.MOVEBAR)
            {
                PosValue.y = PosValue.y - 40;
            }
            m_Source = PosValue;
            m_Target.x = m_Source.x;
        }
		
		transform.localPosition = m_Source;

        // A delayed tip stays hidden and joins its stack in Step when shown; otherwise it joins
        // now, using this source y as the base for pushing older tips up.
        if (bDelay)
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            if (type == TIPTYPE.HURTWAVE)
            {
                ShowHurtWave();
            }
            else if (type == TIPTYPE.BUFFHURT || type == TIPTYPE.BUFFHEALTH || _Type == TIPTYPE.BuffPRO2 || _Type == TIPTYPE.BuffPRO)
            {
                SetBuffWave();
            }
        }
	}

}
