using UnityEngine;

/// <summary> plays a full-screen video; there is no video player here, so it only logs </summary>
public class VideoPlay
{
    public static void PlayVideo(string name, bool canSkip)
    {
        Debug.Log("video: " + name);
    }
}
