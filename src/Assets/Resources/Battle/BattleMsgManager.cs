/*
 * Manages all battle tips. AddTip picks the prefab resource for a TIPTYPE, takes a tip from the
 * per-resource pool or instantiates one, parents it under InfoRoot2 and calls BattleMsg.Init.
 * Update, which its owner must call each frame, steps every live tip and about once a second
 * returns stopped tips from BattleMsg.s_StopList to the pools. Init must run before AddTip, since
 * AddTip parents tips under the root that Init creates.
 */
using UnityEngine;

public class BattleMsgManager
{
	private static BattleMsgManager _instance;

    /// <summary>
    /// One pool per MSG_RES, indexed by its integer value; every MSG_RES value must be below 18.
    /// </summary>
    public NList<BattleMsg>[] m_InfoPool = new NList<BattleMsg>[18];

    private GameObject m_InfoRoot;

    private GameObject m_InfoRoot2;
	
	/// <summary>
	/// Live tips, including stopped ones until the next ReMoveAllStop.
	/// </summary>
	private NList<BattleMsg> m_MsgList = new NList<BattleMsg>();
	
	public static BattleMsgManager Instance()
	{
		if(_instance == null)
		{
			_instance = new BattleMsgManager();
			
			if ( _instance == null )
			{
				
	            Debug.LogError("Failed to create the instance of " + typeof(BattleMsgManager) + " as singleton!");
			}
		}

		return _instance;
	}

    private float m_StopCheckTime = 0;
	
	/// <summary>
	/// Reuses a pooled tip for this resource if one exists; otherwise it instantiates the prefab
	/// from BattleMsg.GetMsgRes, adding a BattleMsg component when the prefab lacks one. A pooled
	/// tip keeps its old state until Init resets it.
	/// </summary>
	public BattleMsg GetBattleMsg(TIPTYPE Type, MSG_RES _res)
	{
        int index = (int)_res;
        if (m_InfoPool[index] != null && m_InfoPool[index].size > 0)
        {           
            return m_InfoPool[index].Pop();
         
        }
        string path = BattleMsg.GetMsgRes(_res);
        GameObject gameObject = Object.Instantiate(Resources.Load(path)) as GameObject;
        BattleMsg BattleTip = gameObject.GetComponent<BattleMsg>();
        if (BattleTip == null)
        {
            BattleTip = gameObject.AddComponent<BattleMsg>();
        }
        return BattleTip;

	}
	
	/// <summary>
	/// Hides the tip and returns it to the pool for the resource recorded by its last Init.
	/// </summary>
	public void RelaseMsg(BattleMsg msg)
	{
        msg.gameObject.SetActive(false);
       
        int index = (int)msg.resType;
        if (m_InfoPool[index] == null)
        {
            m_InfoPool[index] = new NList<BattleMsg>();
        }
        m_InfoPool[index].Add(msg);
	}
	
	public void Init()
	{
      
        if (m_InfoRoot2 == null)
        {
            m_InfoRoot2 = new GameObject("InfoRoot2");
            m_InfoRoot2.transform.parent = UIManager.Instance().GetUIRoot2().transform;
            UtilTools.InitGameObject(m_InfoRoot2);
        }
     
	}

    /// <summary>
    /// Types not matched below, such as MISS, use MSG_RES.ICON.
    /// </summary>
    public void AddTip(TIPTYPE Type, int nValue,string sValue, Vector3 pos,float _delayTime = 0f, int Style = 0, int _index = 0, float _runScale = 1.0f, float _shake = 0)
    {
        MSG_RES resType = MSG_RES.ICON;
        if (Type == TIPTYPE.HURT || Type == TIPTYPE.HURTWAVE)
        {
            resType = MSG_RES.RED;
        }
        else if (Type == TIPTYPE.HEALTH)
        {
            resType = MSG_RES.GREEN;

        }
        else if (Type == TIPTYPE.CRIT)
        {
            resType = MSG_RES.YELLOW;
        }
        else if (Type == TIPTYPE.SKILL || Type == TIPTYPE.SKILL2)
        {
            resType = MSG_RES.SKILL;

        }
        else if (Type == TIPTYPE.MOVEBAR)
        {
            resType = MSG_RES.BLUE;

        }
        else if (Type == TIPTYPE.ABSORB)
        {
            resType = MSG_RES.YELLOW2;

        }
        else if (Type == TIPTYPE.BLOOD)
        {
            resType = MSG_RES.BLOOD;

        }
        else if (Type == TIPTYPE.DBACK)
        {
            resType = MSG_RES.DBACK;

        }
        else if (Type == TIPTYPE.BUFFHURT)
        {
            resType = MSG_RES.BUFF;

        }
        else if (Type == TIPTYPE.BUFFHEALTH)
        {
            resType = MSG_RES.BUFFHeath;

        }
        else if (Type == TIPTYPE.GOLD)
        {
            resType = MSG_RES.GOLD;

        }
        else if (Type == TIPTYPE.BOX)
        {
            resType = MSG_RES.BOX;

        }
        else if (Type == TIPTYPE.WOOD)
        {
            resType = MSG_RES.WOOD;

        }
        else if (Type == TIPTYPE.BANG)
        {
            resType = MSG_RES.BANG;
        }
        else if (Type == TIPTYPE.BuffPRO)
        {
            resType = MSG_RES.BUFFPRO;

        }
        else if (Type == TIPTYPE.BuffPRO2)
        {
            resType = MSG_RES.BUFFPRO2;

        }
        else if (Type == TIPTYPE.MianYi || Type == TIPTYPE.DiKang)
        {
            resType = MSG_RES.MIANYI;

        }
        
        BattleMsg Msg = GetBattleMsg(Type, resType);
        Msg.gameObject.transform.parent = m_InfoRoot2.transform;
        Msg.gameObject.SetActive(true);
        m_MsgList.Add(Msg);
        // Init runs after the tip is activated, so a delayed tip that Init hides stays hidden.
        Msg.Init(Type,resType, nValue, sValue, pos, _delayTime, Style, _index, _runScale, _shake);
 
    }

    public void Update()
    {
        // Stopped tips are still stepped here but return at once; Stop only adds to s_StopList, so
        // this list does not change during the loop.
        for (int i = 0; i < m_MsgList.size; i++)
        {
            BattleMsg msg = m_MsgList[i];
            msg.Step();
        }

        // Stopped tips wait up to about a second before they are pooled.
        m_StopCheckTime += Time.deltaTime;
        if (m_StopCheckTime > 1)
        {
            m_StopCheckTime = 0;
            ReMoveAllStop();
        }
        
    }

    /// <summary>
    /// Pools every tip queued by Stop, removes each from the live list, then empties the queue.
    /// </summary>
    public void ReMoveAllStop()
    {
        for (int i = 0; i < BattleMsg.s_StopList.size; i++)
        {
            BattleMsg msg = BattleMsg.s_StopList[i];
            RelaseMsg(msg);
            m_MsgList.Remove(msg);
        }
        BattleMsg.s_StopList.Clear();
    }
	
	/// <summary>
	/// Stops every live tip, which also takes it out of its stack, then pools them all through
	/// ReMoveAllStop.
	/// </summary>
	public void Clear()
	{		
		for(int i=0;i<m_MsgList.size;i++)
		{
			BattleMsg msg = m_MsgList[i];
            msg.Stop();
		}
		m_MsgList.Clear();

        ReMoveAllStop();
		
	}
}
