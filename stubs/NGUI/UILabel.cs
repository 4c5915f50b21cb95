// Stand-in for NGUI's UILabel: a text widget that keeps its text and style; its printed size is estimated from the text.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
    }

    [SerializeField] string mText = "";

    // null is kept as an empty text
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
    public int fontSize = 16;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;

    // Each character is taken as fontSize wide and each line fontSize high; lines wrap at the widget's width.
    public Vector2 printedSize
    {
        get
        {
            if (string.IsNullOrEmpty(text)) return Vector2.zero;
            string[] lines = NGUIText.StripColors(text).Split('\n');
            int perLine = width > 0 ? Mathf.Max(1, width / Mathf.Max(1, fontSize)) : int.MaxValue;
            int rows = 0;
            int widest = 0;
            foreach (string line in lines)
            {
                int n = line.Length;
                rows += n == 0 ? 1 : (n + perLine - 1) / perLine;
                widest = Mathf.Max(widest, Mathf.Min(n, perLine));
            }
            return new Vector2(widest * fontSize, rows * fontSize);
        }
    }
}
