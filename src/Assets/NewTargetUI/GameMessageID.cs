/// <summary>
/// 消息号: 镶嵌前的继承 (C0504 GlyphsInherit), after which the glyph is taken off and the new one inlaid
/// </summary>
public enum GameMessageID
{
    /// <summary>
    /// Cast to int, this is the key OnMessage504 is registered and unregistered under.
    /// </summary>
    MSG_GLYPHS_XQ = 504,
}
