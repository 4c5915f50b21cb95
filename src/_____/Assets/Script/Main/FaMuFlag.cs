/// <summary>
/// Static hire-success flag that UIFaMuRobot.Update polls, acts on and clears.
/// </summary>
public class FaMuFlag{
	public static bool EmolpoyeeSuccess = false;
}
