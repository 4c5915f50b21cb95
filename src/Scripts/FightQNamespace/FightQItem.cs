/*
 * Moves a fight-queue item toward m_CurPos, placing it at fraction pre of the way from m_LastPos;
 * a pre of exactly 1 snaps it to m_CurPos.
 */
using UnityEngine;

public class FightQItem : MonoBehaviour
{
    public bool isShow = false;
    public UISprite m_Icon;
    public UISprite m_BG;
    public bool m_IsAttacker;
    public Vector3 m_LastPos = Vector3.zero;
    public Vector3 m_CurPos = Vector3.zero;
    public int _SameIndex = -1;

    public void Show(float pre)
    {
        if (pre == 1)
        {
            transform.localPosition = m_CurPos;
        }
        else
        {
            transform.localPosition = Vector3.Lerp(m_LastPos, m_CurPos, pre);
        }
    }
}
