/// <summary>
/// Two band modes, Narrow 0 and Wide 1.
/// </summary>
public enum BandMode
{
	Narrow = 0,
	Wide,
}
