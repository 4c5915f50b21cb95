/// <summary> config row filled by DataManager </summary>
public class enchant_level
{
    /// <summary>
    /// Only column kept from each enchant level row.
    /// </summary>
    public int qualityId;
}
