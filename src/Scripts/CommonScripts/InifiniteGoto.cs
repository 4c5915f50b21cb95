/*
 * Shows a ten-second countdown under a label's original text, timed in real time. When it runs
 * out, it closes the goods info view once and raises closeEvent with null.
 */
using UnityEngine;

public class InifiniteGoto : MonoBehaviour
{
    public delegate void OnCloseDelegate(GameObject pObj);
    public event OnCloseDelegate closeEvent;
    public float m_Tick;
    public bool m_bClose = false;
    public string m_PreStr;

    void OnEnable()
    {
        m_Tick = Time.realtimeSinceStartup;
        m_bClose = true;
        m_PreStr = transform.GetComponent<UILabel>().text;
    }

	void Update () 
    {
        float dtime = Time.realtimeSinceStartup - m_Tick;
        if (dtime < 10)
        {
            // The line is rebuilt from m_PreStr each frame, so countdown lines don't pile up. At
            // 3.4 s elapsed, 10 - 3.4 = 6.6, which rounds to 7.
            transform.GetComponent<UILabel>().text = m_PreStr + "\n" + TextIndex.INFINITETRIAL_AFTER_IN.Replace("[x]", Mathf.RoundToInt(10 - dtime).ToString());
        }
        if (dtime > 10 && m_bClose)
        {
            UIManager.Instance().CloseGoodsInfo();
            closeEvent(null);
            m_bClose = false;
        }
	}
}
