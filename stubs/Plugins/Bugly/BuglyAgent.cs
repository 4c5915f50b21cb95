// Stand-in for the Bugly crash-report plug-in's BuglyAgent: reports nothing; it only takes the settings the game gives it.
public static class BuglyAgent
{
    public static void ConfigDebugMode(bool enable) { }

    public static void ConfigDefault(string channel, string version, string user, long delay) { }

    public static void InitWithAppId(string appId) { }

    public static void EnableExceptionHandler() { }
}
