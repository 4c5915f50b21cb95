/// <summary>
/// Plain data record of four public fields with no behaviour.
/// </summary>
public class DieEffectData
{
    public string EffectName;

    public BuffPos m_Pos;

    public bool isFollow;

    public bool Scale;
}
