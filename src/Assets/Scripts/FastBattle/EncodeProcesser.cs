// encodes a recorded chat voice; bStartProcess is on while it works
public class EncodeProcesser
{
    public static bool bStartProcess = false;
}
