/*
 * Runs the gold miner round screen. Enabling it stops the hook and raises a static flag, and the
 * next Update turns that flag into showing the start button. Pressing start records the start time
 * in static fields with a sixty-second total, reactivates every object under Game/Mine, and
 * re-enables and initialises the hook. The close button shuts the screen through UIManager.
 * Because ShowStartObj is public and static, other code can set it to bring the start button back.
 */
using UnityEngine;

/// <summary> the gold miner game's screen (GAMEUI.UI_GoldenMinerGame): the start button, a round's clock, the way out </summary>
public class GameUI : MonoBehaviour
{
    public static bool ShowStartObj = false;
    public static float s_StartTime;
    public static float s_CurrentTime;
    public static float s_TotalTime;

    //一局的秒数(剩55秒时乌龟出现)
    private const float GAME_TIME = 60f;

    private ControlRotate mHook;
    private GameObject mStartObj;

    void Awake()
    {
        mHook = transform.FindChild("Game/Rope/Line/Hook").GetComponent<ControlRotate>();
        mStartObj = transform.FindChild("StartObj").gameObject;
        UIEventListener.Get(mStartObj.transform.FindChild("StartButton").gameObject).onClick = OnClickStart;
        UIEventListener.Get(transform.FindChild("CloseButton").gameObject).onClick = OnClickClose;
    }

    void OnEnable()
    {
        mHook.enabled = false;
        ShowStartObj = true;
    }

    void Update()
    {
        //开局前和领奖后:钩子停下,显示开始按钮
        if (ShowStartObj)
        {
            // The flag is cleared first, so this block runs once per request rather than every
            // frame.
            ShowStartObj = false;
            mHook.enabled = false;
            mStartObj.SetActive(true);
        }
    }

    void OnClickStart(GameObject go)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        mStartObj.SetActive(false);
        s_StartTime = Time.realtimeSinceStartup;
        // Current time starts equal to start time, so elapsed time reads zero until something
        // advances s_CurrentTime.
        s_CurrentTime = s_StartTime;
        s_TotalTime = GAME_TIME;
        //每局重新摆出矿里的东西(上局抓到的已被钩子隐藏)
        foreach (Transform thing in transform.FindChild("Game/Mine"))
        {
            thing.gameObject.SetActive(true);
        }
        mHook.enabled = true;
        mHook.Init();
    }

    void OnClickClose(GameObject go)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_GoldenMinerGame, true, false);
    }
}
