/*
 * Plays a scripted intro cutscene at the start of a battle, then hands control back to the battle.
 * The MonoBehaviour records its GameObject and calls Init on enable, then calls UpdateVideo every
 * frame; all state lives in static fields of BattleFirstGuideVideo. Init parses two timed cue
 * lists, maps each child of JuQing to its GameObject and its Actor/609 ModeFlag, and hides the
 * main camera. UpdateVideo advances a tick by frame time, switches the shown scene child and plays
 * actor animations as cues fall due, and restores the normal battle view when the scene cues run
 * out or name an unknown child.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class BattleFirstGuide : MonoBehaviour
{
    void OnEnable()
    {
        // Must be set before Init, which looks up JuQing and hezi01 relative to this object.
        BattleFirstGuideVideo.s_BattleObj = gameObject;
        BattleFirstGuideVideo.Init();
    }

    void Update()
    {
        BattleFirstGuideVideo.UpdateVideo();
    }
}

public class BattleFirstGuideActorInfo
{
    public float m_Time;
    public string m_Key;
    public string m_Animation;
}

public class BattleFirstGuideObj
{
    public float m_Time;
    public string m_Key;
}

public class BattleFirstGuideVideo
{
    /// <summary>
    /// Each entry is "time:key:animation", with time in hundredths of a second and key naming a
    /// JuQing child; key -1 with "bloom" turns on bloom instead of playing an animation.
    /// </summary>
    public static string[] s_ActorQueStr = 
    { 
        "140:1:die", 
        "275:2:die2", 
        "295:2:idle",
        "360:3:handup", 
        "660:4:handpush", 
        "875:-1:bloom"
    };

    /// <summary>
    /// Each entry is "time:key"; key -1 matches no child, so reaching it at 10.80 s ends the
    /// cutscene.
    /// </summary>
    public static string[] s_VideoQueStr = 
    { 
        "0:1",
        "275:2",
        "360:3", 
        "660:4",
        "1080:-1" 
    };

    public static GameObject s_BattleObj;
    public static Transform s_JuQingObj;
    public static Hashtable s_ProcessObjs = new Hashtable();
    public static Hashtable s_ProcessActors = new Hashtable();
    public static List<BattleFirstGuideActorInfo> s_ActorQue = new List<BattleFirstGuideActorInfo>();
    public static List<BattleFirstGuideObj> s_VideoQue = new List<BattleFirstGuideObj>();

    public static float s_ProcessTick = 0;

    public static MBloom4 s_Bloom = null;

    public static void Init()
    {
        RenderSettings.fog = false;
        s_ProcessTick = 0;
        s_JuQingObj = s_BattleObj.transform.FindChild("JuQing");
        s_JuQingObj.gameObject.SetActive(true);
        s_BattleObj.transform.parent.FindChild("hezi01").gameObject.SetActive(false);
        s_ActorQue.Clear();
        s_VideoQue.Clear();
        foreach (string tempStr in s_ActorQueStr)
        {
            string[] temp = tempStr.Split(':');
            BattleFirstGuideActorInfo tempInfo = new BattleFirstGuideActorInfo();
            // Converts hundredths to seconds, e.g. "275" becomes 2.75.
            tempInfo.m_Time = int.Parse(temp[0]) / 100f;
            tempInfo.m_Key = temp[1];
            tempInfo.m_Animation = temp[2];
            s_ActorQue.Add(tempInfo);
        }
        foreach (string tempStr in s_VideoQueStr)
        {
            string[] temp = tempStr.Split(':');
            BattleFirstGuideObj tempInfo = new BattleFirstGuideObj();
            tempInfo.m_Time = int.Parse(temp[0]) / 100f;
            tempInfo.m_Key = temp[1];
            s_VideoQue.Add(tempInfo);
        }
        s_ProcessObjs.Clear();
        s_ProcessActors.Clear();
        foreach (Transform tempTransform in s_JuQingObj)
        {
            s_ProcessObjs[tempTransform.name] = tempTransform.gameObject;
            // Every JuQing child is expected to contain an Actor/609 object carrying a ModeFlag.
            s_ProcessActors[tempTransform.name] = tempTransform.FindChild("Actor/609").gameObject.GetComponent<ModeFlag>();
        }
        // Bloom left on by an earlier run is switched off before replay.
        if(s_Bloom != null)
        {
            s_Bloom.enabled = false;
        }

        // The first call runs with the tick at 0, and because cues fire only when strictly earlier
        // than the tick, the "0:1" cue waits until the next frame.
        UpdateVideo();
        CameraManager.Instance().m_Camera.gameObject.GetComponent<Camera>().enabled = false;
    }

    public static void UpdateVideo()
    {
        RenderSettings.fog = false;
        if(s_VideoQue.Count == 0)
        {
            RenderSettings.fog = true;
            s_JuQingObj.gameObject.SetActive(false);
            s_BattleObj.transform.parent.FindChild("hezi01").gameObject.SetActive(true);
            s_Bloom.enabled = false;
            s_BattleObj.GetComponent<Battle>().SetBattleState(BattleState.NEXT2,true,true);
            CameraManager.Instance().m_Camera.gameObject.GetComponent<Camera>().enabled = true;
            return;
        }
        // At most one scene cue is consumed per frame.
        if(s_VideoQue[0].m_Time < s_ProcessTick)
        {
            // An unknown key ends the cutscene: fog returns, JuQing is hidden, hezi01 is shown,
            // the battle moves to NEXT2 and the main camera is re-enabled.
            if(s_ProcessObjs.ContainsKey(s_VideoQue[0].m_Key) == false)
            {
                RenderSettings.fog = true;
                s_JuQingObj.gameObject.SetActive(false);
                s_BattleObj.transform.parent.FindChild("hezi01").gameObject.SetActive(true);
                s_Bloom.enabled = false;
                s_BattleObj.GetComponent<Battle>().SetBattleState(BattleState.NEXT2,true,true);
                CameraManager.Instance().m_Camera.gameObject.GetComponent<Camera>().enabled = true;
                return;
            }
            // Hides every other active scene child, so only the cued one stays visible.
            foreach(GameObject tempObj in s_ProcessObjs.Values)
            {
                if(tempObj.activeSelf == true && tempObj.name != s_VideoQue[0].m_Key)
                {
                    tempObj.SetActive(false);
                }
            }
            ((GameObject)s_ProcessObjs[s_VideoQue[0].m_Key]).SetActive(true);
            s_VideoQue.RemoveAt(0);
        }
        if(s_ActorQue.Count > 0)
        {
            if (s_ActorQue[0].m_Time < s_ProcessTick)
            {
                // PlayAnim gets true only for "idle", the one animation flagged to loop.
                if (s_ProcessActors.ContainsKey(s_ActorQue[0].m_Key))
                {
                    ((ModeFlag)s_ProcessActors[s_ActorQue[0].m_Key]).PlayAnim(s_ActorQue[0].m_Animation, s_ActorQue[0].m_Animation == "idle" ? true : false);
                }
                else if (s_ActorQue[0].m_Key == "-1" && s_ActorQue[0].m_Animation == "bloom")
                {
                    // Reuses an existing MBloom4 on the camera under child 4, or adds one if none
                    // is found.
                    s_Bloom = s_JuQingObj.transform.FindChild("4/Camera").GetComponent<MBloom4>();
                    if(s_Bloom == null)
                    {
                        s_Bloom = s_JuQingObj.transform.FindChild("4/Camera").gameObject.AddComponent<MBloom4>();
                    }
                    s_Bloom.enabled = true;
                }
                s_ActorQue.RemoveAt(0);
            }
        }
        // The tick advances after the checks, so each frame's cues compare against time
        // accumulated up to the previous frame.
        s_ProcessTick += Time.deltaTime;
    }
}
