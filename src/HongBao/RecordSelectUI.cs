/*
 * Shows one record string in the label on child "1", which is found once when the component wakes.
 */
using UnityEngine;

public class RecordSelectUI : MonoBehaviour
{
    UILabel  m_RecordTxt;


    void Awake()
    {
        InitSprite();
    }

    void InitSprite()
    {
        if (m_RecordTxt == null)
        {
            m_RecordTxt = transform.FindChild("1").GetComponent<UILabel>();
        }

    }

    public void Init(string _t)
    {
        m_RecordTxt.text = _t;
    }
}
