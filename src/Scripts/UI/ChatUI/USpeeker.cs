//聊天语音: 按住说话时录音(松开后录好的声音交给 onSendBuffer 发送), 收到别人的语音时播放。
//这里没有麦克风和声音输出: 录不到声音就不发送, 播放什么也不做。
public class USpeeker
{
    public delegate void SendBuffer(byte[] buffer);

    private static USpeeker s_Instance;

    public SendBuffer onSendBuffer;
    public bool bProcessing = false;    //正在录音

    /// <summary>
    /// Lazily creates the single shared object; Instance() returns this same object.
    /// </summary>
    public static USpeeker GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new USpeeker();
        }
        return s_Instance;
    }

    public static USpeeker Instance()
    {
        return GetInstance();
    }

    public void StartRecord()
    {
        // Only raises the flag; no method here ever calls onSendBuffer.
        bProcessing = true;
    }

    public void EndRecord()
    {
        bProcessing = false;
    }

    /// <summary>
    /// The voice bytes are not kept.
    /// </summary>
    public void PushVoiceData(byte[] voice)
    {
    }
}
