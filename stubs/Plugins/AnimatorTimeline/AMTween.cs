/// <summary> Stands in for the Animator Timeline plug-in's tweens: none run here, so none are counted </summary>
public class AMTween
{
    public static void Pause()
    {
    }

    public static void Resume()
    {
    }

    public static void Stop()
    {
    }

    public static int Count()
    {
        return 0;
    }
}
