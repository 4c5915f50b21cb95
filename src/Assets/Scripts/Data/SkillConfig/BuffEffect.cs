// base of one effect of a buff (the buff table's effect rows)
public class BuffEffect
{
    public BuffEffectType m_Type;
}
