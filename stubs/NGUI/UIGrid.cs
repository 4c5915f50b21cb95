// Stand-ins for NGUI's UIGrid and UITable: Reposition lays out the active children in child order
// (a grid in fixed cells, a table by each child's widget bounds), also on Start and when repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine;
    public bool repositionNow;
    public OnReposition onReposition;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    /// <summary>
    /// The comparison is ordinal, so code points decide ("B" sorts before "a"). NGUI's SortByName
    /// uses string.Compare, which is culture-aware.
    /// </summary>
    public static int SortByName(Transform a, Transform b)
    {
        return string.CompareOrdinal(a.name, b.name);
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index < list.Count ? list[index] : null;
    }

    public void AddChild(Transform trans, bool sort)
    {
        if (trans == null) return;
        trans.parent = transform;
        if (sort) Reposition();
    }

    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int x = 0, y = 0;
        for (int i = 0; i < list.Count; i++)
        {
            Transform t = list[i];
            Vector3 pos = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z)
                : new Vector3(cellWidth * y, -cellHeight * x, t.localPosition.z);
            t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    // The flag is this game's own; the layout is the same either way.
    public void Reposition(bool flag)
    {
        Reposition();
    }

    // Children go left to right, `columns` to a row (one row when 0), rows top to bottom; a column is as wide
    // as its widest child and a row as tall as its tallest.
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
        int rows = (list.Count + cols - 1) / cols;
        Bounds[] b = new Bounds[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[Mathf.Max(1, rows)];
        for (int i = 0; i < list.Count; i++)
        {
            b[i] = NGUIMath.CalculateRelativeBounds(list[i], list[i]);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], b[i].size.x);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], b[i].size.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols; c++)
            {
                int i = r * cols + c;
                if (i >= list.Count) break;
                Vector3 pos = list[i].localPosition;
                pos.x = x + padding.x - b[i].min.x;
                pos.y = -(y + padding.y) - b[i].max.y;
                list[i].localPosition = pos;
                x += colWidth[c] + padding.x * 2f;
            }
            y += rowHeight[r] + padding.y * 2f;
        }
    }
}
