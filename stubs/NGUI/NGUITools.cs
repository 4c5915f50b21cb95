// Stand-ins for NGUI's helper classes NGUITools, NGUIText, NGUIMath and RealTime (only what the game calls).
using System.Text;
using UnityEngine;

public static class NGUITools
{
    // A copy of `prefab` put under `parent`, at its origin, unrotated, unscaled, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // The first T on the object or on one of its parents.
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }
}

public static class NGUIText
{
    public enum Alignment
    {
        Automatic,
        Left,
        Center,
        Right,
        Justified,
    }

    // Label text without its colour codes ([rrggbb], [rrggbbaa], [-]) and style codes ([b], [/b]...).
    internal static string StripColors(string text)
    {
        if (text == null || text.IndexOf('[') < 0) return text;
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int end = text.IndexOf(']', i);
                if (end > i && IsCode(text.Substring(i + 1, end - i - 1)))
                {
                    i = end + 1;
                    continue;
                }
            }
            sb.Append(text[i]);
            i++;
        }
        return sb.ToString();
    }

    static bool IsCode(string s)
    {
        if (s == "-") return true;
        string inner = s.StartsWith("/") ? s.Substring(1) : s;
        if (inner == "b" || inner == "i" || inner == "u" || inner == "s" || inner == "c" || inner == "sub" || inner == "sup" || inner == "url") return true;
        if (s.Length != 6 && s.Length != 8) return false;
        foreach (char ch in s)
        {
            if (!((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'))) return false;
        }
        return true;
    }
}

public static class NGUIMath
{
    // RGBA packed into one int, 8 bits each, red highest.
    public static int ColorToInt(Color c)
    {
        int r = Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f);
        int g = Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f);
        int b = Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f);
        int a = Mathf.RoundToInt(Mathf.Clamp01(c.a) * 255f);
        return (r << 24) | (g << 16) | (b << 8) | a;
    }

    // The low 24 bits as six upper-case hex digits.
    public static string DecimalToHex24(int num)
    {
        return (num & 0xFFFFFF).ToString("X6");
    }

    // Bounds of the active widgets under `content`, in `relativeTo`'s local space (empty bounds when there are none).
    internal static Bounds CalculateRelativeBounds(Transform relativeTo, Transform content)
    {
        UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        for (int i = 0; i < widgets.Length; i++)
        {
            UIWidget w = widgets[i];
            if (!w.enabled || !w.gameObject.activeInHierarchy) continue;
            Bounds local = w.CalculateBounds();
            Vector3 a = relativeTo.InverseTransformPoint(w.transform.TransformPoint(local.min));
            Vector3 b = relativeTo.InverseTransformPoint(w.transform.TransformPoint(local.max));
            Vector3 lo = new Vector3(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), 0f);
            Vector3 hi = new Vector3(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y), 0f);
            if (!any)
            {
                min = lo;
                max = hi;
                any = true;
            }
            else
            {
                min = new Vector3(Mathf.Min(min.x, lo.x), Mathf.Min(min.y, lo.y), 0f);
                max = new Vector3(Mathf.Max(max.x, hi.x), Mathf.Max(max.y, hi.y), 0f);
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }
}

// Stand-in for NGUI's RealTime: time that ignores the time scale.
public class RealTime : MonoBehaviour
{
    public static float time
    {
        get { return Time.realtimeSinceStartup; }
    }
}
