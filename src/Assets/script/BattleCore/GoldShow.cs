/*
 * Spawns one empty GameObject per count at the source's position, each rising one unit per second
 * and destroying itself once a second has passed. A static list tracks every live show so
 * ReleaseALL can destroy any still running. Each show removes itself from that list as it expires.
 */
using UnityEngine;

// gold (0), a box (1) or wood (2) that jumps out of a fallen enemy for a moment
public class GoldShow : MonoBehaviour
{
    private const float SHOW_TIME = 1f;
    private static NList<GoldShow> s_Shows = new NList<GoldShow>();

    public int m_Type;
    private float m_Time;

    public static void AddGoldShow(Transform _from, int _type, int _count)
    {
        // A count of zero or less creates nothing.
        for (int i = 0; i < _count; i++)
        {
            GameObject obj = new GameObject("GoldShow");
            obj.transform.position = _from.position;
            GoldShow show = obj.AddComponent<GoldShow>();
            show.m_Type = _type;
            s_Shows.Add(show);
        }
    }

    public static void ReleaseALL()
    {
        for (int i = 0; i < s_Shows.size; i++)
        {
            // An entry already destroyed elsewhere compares equal to null in Unity, so it is
            // skipped before the list is cleared.
            if (s_Shows[i] != null)
            {
                Destroy(s_Shows[i].gameObject);
            }
        }
        s_Shows.Clear();
    }

    void Update()
    {
        m_Time += Time.deltaTime;
        transform.position += Vector3.up * Time.deltaTime;
        if (m_Time >= SHOW_TIME)
        {
            s_Shows.Remove(this);
            Destroy(gameObject);
        }
    }
}
