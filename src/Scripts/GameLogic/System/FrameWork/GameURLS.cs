/// <summary> whether this client runs against the inner (test) servers: set when the file "inner" is in the assets folder </summary>
public class GameURLS
{
    public static bool isInner = false;
}
