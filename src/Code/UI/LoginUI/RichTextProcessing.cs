using UnityEngine;

/// <summary>
/// Shows a rich text (NGUI colour codes and line breaks) in a label it makes under its object.
/// </summary>
public class RichTextProcessing : MonoBehaviour
{
    UILabel m_Label;
    bool m_SortCenter = false;

    //行高只影响绘制
    public void SetLineHight(int _Hight)
    {
    }

    public void SetSortCenter(bool _Center)
    {
        m_SortCenter = _Center;
    }

    public void SetContent(string _Content)
    {
        if (m_Label == null)
        {
            GameObject go = new GameObject("Text");
            go.transform.parent = transform;
            go.transform.localScale = Vector3.one;
            m_Label = go.AddComponent<UILabel>();
        }
        m_Label.alignment = m_SortCenter ? NGUIText.Alignment.Center : NGUIText.Alignment.Left;
        m_Label.text = _Content;
    }
}
