/*
 * Keeps a static list of revealers shared across all components and answers whether a world
 * position is visible. A point counts as seen when it lies within the outer radius of any active
 * revealer, measured on the x-z plane, so height is ignored. Callers create revealers, set their
 * fields, and delete them when they are done.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战场迷雾: 记下所有揭示者 (Revealer), 一个位置在某个揭示者的范围内才可见
/// </summary>
public class FogWarSystem : MonoBehaviour
{
    public enum LOSChecks
    {
        None,
        OnlyOnce,
        EveryUpdate,
    }

    public class Revealer
    {
        public bool isActive = false;
        public LOSChecks los = LOSChecks.None;
        public Vector3 pos = Vector3.zero;
        public float outer = 0f;
        public bool[] cachedBuffer;
    }

    public static FogWarSystem instance;

    static List<Revealer> mRevealers = new List<Revealer>();

    public static Revealer CreateRevealer()
    {
        Revealer rev = new Revealer();
        mRevealers.Add(rev);
        return rev;
    }

    public static void DeleteRevealer(Revealer rev)
    {
        mRevealers.Remove(rev);
    }

    void Awake()
    {
        // The last component to wake becomes instance; OnDestroy clears it only if it still points
        // here.
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public bool IsVisible(Vector3 pos)
    {
        for (int i = 0; i < mRevealers.Count; i++)
        {
            Revealer rev = mRevealers[i];
            if (!rev.isActive)
            {
                continue;
            }
            float dx = pos.x - rev.pos.x;
            float dz = pos.z - rev.pos.z;
            // Compares squared distances to avoid a square root. Example: dx 3, dz 4 and outer 5
            // give 25 ≤ 25, so the point is visible.
            if (dx * dx + dz * dz <= rev.outer * rev.outer)
            {
                return true;
            }
        }
        return false;
    }
}
