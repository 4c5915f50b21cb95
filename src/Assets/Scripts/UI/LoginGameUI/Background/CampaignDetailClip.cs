/*
 * Unity component holding a tick, a 0.5 tick maximum and two vectors; Reset and Update are empty.
 */
using UnityEngine;

public class CampaignDetailClip : MonoBehaviour {
    public float m_Tick;
    public float m_MaxTick = 0.5f;
    public Vector2 m_softBegin = new Vector2(200, 4); 
    public Vector2 m_softEnd = new Vector2(4, 4);
    public void Reset()
    {

    }
	void Update () {
        
	}
}
