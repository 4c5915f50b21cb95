/// <summary>
/// Has a single member, ArenaCD, at 0.
/// </summary>
public enum CD_Event_Type
{
	ArenaCD = 0,
}
