using UnityEngine;

// InitAnchors with no margins (the building info screen's frame)
public partial class UtilTools
{
    public static void InitAnchors(GameObject m_Object, Transform Parent)
    {
        InitAnchors(m_Object, Parent, 0f, 0f, 0f, 0f);
    }
}
