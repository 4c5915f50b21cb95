/*
 * Scrolls one comment label from right to left and then recycles it. InitPos sets the text, the
 * colour, and a random speed, start, end and height offset. Once the label passes its end, Update
 * reloads it with the next comment from BattleRecordManager.
 */
using UnityEngine;
using arena;

public class UITuZao : MonoBehaviour
{
    UILabel m_Txt;

    public Vector3 m_InitPos;
    public Vector3 m_CurPos;
    public float m_StartX;
    public float m_EndX;
    public float m_CurTime;
    public float m_Speed;
    public float m_SpeedAdd=-100;

    public void InitPos(BattleVideoCommentItem _Item)
    {

        if (m_Txt == null)
        {
            m_Txt = GetComponent<UILabel>();
        }
        m_Txt.text = _Item.comment;

        if (_Item.self == 1)
        {
            m_Txt.color = Color.green;
        }
        else
        {
            m_Txt.color =BattleRecordManager.Instance().GetColor(_Item.color);
        }
        
        m_Speed = Random.Range(1.0f, 2.0f);
        m_StartX = Random.Range(500f, 700f);
        m_EndX = Random.Range(-600f, -900f);
        m_CurPos = m_InitPos;
        m_CurPos.x = m_StartX;
        m_CurPos.y += Random.Range(-10.0f, 10.0f);
        m_CurTime = Time.realtimeSinceStartup;
    }

    public void Update()
    {
       float delta= Time.realtimeSinceStartup-m_CurTime; 
       // Position is linear in real elapsed time. With speed 1.5, start 600 and m_SpeedAdd -100,
       // after 2 s x is 600 - 300 = 300.
       float res=m_Speed*delta*m_SpeedAdd+m_StartX;
        if (res <= m_EndX)
        {
            InitPos(BattleRecordManager.Instance().GetNexTuZao());
        }
        else
        {
            m_CurPos.x = res;
            m_Txt.transform.localPosition = m_CurPos;
        }
    }

}
