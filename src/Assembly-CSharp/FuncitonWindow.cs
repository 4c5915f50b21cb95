/*
 * Draws a tool window of buttons that drive the preview scene through the shared Main._sMain
 * object. The buttons play or loop the current effect, toggle pause through Time.timeScale,
 * export, spawn or clear extra roles, cycle cameras and scenes, and toggle ground markers. Init
 * must run before OnGUI so the button rectangles exist; OnGUI then hands each GUI pass to
 * WindowInner. The camera button only records start and target poses, and Update carries out the
 * timed move. Spawned roles go under the first free Roles slot from index 6 and are registered in
 * EnemysList, which the clear button empties.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 功能菜单界面
/// </summary>
public class FuncitonWindow : EffectWindow 
{
    /// <summary>
    /// Assigned in Awake, so it holds the most recently awakened instance.
    /// </summary>
    static public FuncitonWindow _sFunctionWindow;

    //循环
    public Rect mRepeatRect;

    //播放
    public Rect mPlayRect;

    //暂停
    public Rect mPause;

    //增加角色
    public Rect mAddRoleRect;
    //清除当前所有添加敌人
    public Rect mClearAddEnemyRect;

    //视角变换
    public Rect mChangeCameraRect;

    //场景变更
    public Rect mChangeScreen; 

    //隐藏地面标记
    public Rect mHiddenAperture;

    //导出
    public Rect mExport;

    /// <summary>
    /// Looked up from the scene object named "Play" the first time play or loop is pressed, then
    /// reused.
    /// </summary>
    public PlayController mPlayController;

    void Awake()
    {
        _sFunctionWindow = this;
    }

    /// <summary>
    /// Lays out two rows of half-width buttons, then full-width rows, 25 pixels apart from y 20.
    /// With mRect.width 200: Width is 160 and Tiny_Width is (160+20)/2 = 90. The half buttons sit
    /// at x 5 and x 105. The full rows start at x 20 and are 160 wide, at y 70, 95, 120, 145 and
    /// 170.
    /// </summary>
    public void Init(int windowid, Rect pos, string name)
    {
        mRect = pos;
        mWindowName = name;
        mWindowID = windowid;
        float Rect_Start_X = 20;
        float Rect_Start_Y = 20;
        float X = 5;
        // The int cast truncates to whole pixels, so a width of 205.5 gives 165.
        float Width = (float)((int)(mRect.width - 40));
        float Tiny_Width = (float)((int)((Width + 20) / 2));
        float Height = 20;
        mPlayRect = new Rect(X, Rect_Start_Y, Tiny_Width, Height);
        mPause = new Rect(X + Tiny_Width + 10, Rect_Start_Y, Tiny_Width, Height);
        Rect_Start_Y += 25;

        mRepeatRect = new Rect(X, Rect_Start_Y, Tiny_Width, Height);
        mExport = new Rect(X + Tiny_Width + 10, Rect_Start_Y, Tiny_Width, Height);
         Rect_Start_Y += 25;

        //增加角色
        mAddRoleRect = new Rect(Rect_Start_X, Rect_Start_Y, Width, Height);
        Rect_Start_Y += 25;

        //清除当前添加的角色
        mClearAddEnemyRect = new Rect(Rect_Start_X, Rect_Start_Y, Width, Height);
        Rect_Start_Y += 25;

        //视角变更
        mChangeCameraRect = new Rect(Rect_Start_X, Rect_Start_Y, Width, Height);
        Rect_Start_Y += 25;
        //场景变更
        mChangeScreen = new Rect(Rect_Start_X, Rect_Start_Y, Width, Height);
        Rect_Start_Y += 25;
        //隐藏地面标记
        mHiddenAperture = new Rect(Rect_Start_X, Rect_Start_Y, Width, Height);
        Rect_Start_Y += 25;
    }

    void OnGUI()
    {
        GUI.Window(mWindowID, mRect, WindowInner, mWindowName);
    }

    /// <summary>
    /// Attaches an already created model to a free role slot under the name rolename, matching the
    /// add-role button's direct path. If obj is null, or no slot from index 6 up is free, nothing
    /// is parented or registered.
    /// </summary>
    public void LoadOver(GameObject obj,string rolename)
    {
        if (obj != null)
        {
            // Slots below index 6 are never used for added roles. A slot counts as free when no
            // RoleControll exists anywhere beneath it.
            for (int i = 6; i < Main._sMain.Roles.Count; i++)
            {
                if (Main._sMain.Roles[i].GetComponentInChildren<RoleControll>() == null)
                {
                    if(obj != null)
                    {
                        obj.transform.parent = Main._sMain.Roles[i].gameObject.transform;
                        obj.name = rolename + "";

                        // The wrapper takes the slot's Actor, and the RoleControll added to the
                        // model points back to it. It starts in IDLE and joins EnemysList, which
                        // the clear button walks.
                        ActorControler actor = new ActorControler();
                        actor.SetActor(Main._sMain.Roles[i].GetComponent<Actor>());

                        RoleControll control = obj.AddComponent<RoleControll>();
                        control.mActor = actor;

                        actor.GetActor().InitMode(obj, false);

                        actor.SetActorState(ActorState.IDLE);

                        Main._sMain.EnemysList.Add(actor);
                    }
                    // Stops at the first free slot, so one model fills one slot.
                    break;
                }
            }
        }
    }

    public void WindowInner(int windowID)
    {
        //播放
        if (GUI.Button(mPlayRect, "播放"))
        {

            // Nothing plays unless the self-effect window holds a role. Save runs before the
            // current effect message is read and passed to the controller.
            RoleControll role = Main._sMain.mSelfEffectWindow.mRoleControll;
            if (role != null)
            {

                Main._sMain.Save();


                EffectFileMessage mEffectFileMessage = Main._sMain.mFileWindow.mCurEffectMessage;
                if (mPlayController == null)
                {
                    mPlayController = GameObject.Find("Play").gameObject.GetComponent<PlayController>();
                }
                // The second argument is false here; the loop button passes true, and that is its
                // only difference from play.
                mPlayController.Init(mEffectFileMessage, false);
                
            }
        }
        //导出
        if (GUI.Button(mExport, "导出"))
        {            
            TextToBytes.ExportSkillEffect();   
        }

        //暂停
        if (GUI.Button(mPause, "暂停"))
        {
            // Flips between 0 and 1. Any other scale, such as 0.5, goes to 0 first. Update
            // advances by the scaled Time.deltaTime, so a camera move also halts while paused.
            if (Time.timeScale == 0)
            {
                Time.timeScale = 1f;
            }
            else
            {
                Time.timeScale = 0;
            }
        }

        //循环
        if (GUI.Button(mRepeatRect, "循环"))
        {
            RoleControll role = Main._sMain.mSelfEffectWindow.mRoleControll;
            if (role != null)
            {
                Main._sMain.Save();
                EffectFileMessage mEffectFileMessage = Main._sMain.mFileWindow.mCurEffectMessage;
                if (mPlayController == null)
                {
                    mPlayController = GameObject.Find("Play").gameObject.GetComponent<PlayController>();
                }
                mPlayController.Init(mEffectFileMessage, true);
            }
        }
        //添加敌人
        if (GUI.Button(mAddRoleRect, "增加角色"))
        {
            // Int Random.Range excludes the upper bound, so any index from 0 to Count-1 can be
            // picked.
            int index = Random.Range(0, Tools.sRoleList.Count);

            UnityEngine.Object role = Resources.Load("Actor/" + Tools.sRoleList[index] + "/" + Tools.sRoleList[index],typeof(GameObject));
            // When Resources has no prefab at Actor/name/name, the request goes to ResLoad with
            // the index, and nothing is attached here.
            if (role == null)
            {
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Actor_Other_Res, Tools.sRoleList[index], index);
            }
            else
            {
                GameObject add = Instantiate(role) as GameObject;

                for (int i = 6; i < Main._sMain.Roles.Count; i++)
                {
                    if (Main._sMain.Roles[i].GetComponentInChildren<RoleControll>() == null)
                    {
                        if (add != null)
                        {
                            add.transform.parent = Main._sMain.Roles[i].gameObject.transform;
                            // Named with the numeric index, whereas LoadOver uses the role name.
                            add.name = index + "";

                            ActorControler actor = new ActorControler();

                            actor.SetActor(Main._sMain.Roles[i].GetComponent<Actor>());

                            RoleControll control = add.AddComponent<RoleControll>();
                            control.mActor = actor;

                            actor.GetActor().InitMode(add, false);

                            actor.SetActorState(ActorState.IDLE);
                            Main._sMain.EnemysList.Add(actor);
                        }
                        break;
                    }
                }
            }
        }
        //清除所有临时角色
        if (GUI.Button(mClearAddEnemyRect, "清除所有角色"))
        {
            // Each tracked actor first has m_Anim and m_ModeFlag nulled. The object holding its
            // RoleControll is then passed to Tools.DestoryChildObject. Enemies are handled this
            // way, then summons, and each list is cleared afterwards.
            for (int i = 0; i < Main._sMain.EnemysList.Count; i++)
            {
                Main._sMain.EnemysList[i].GetActor().m_Anim = null;
                Main._sMain.EnemysList[i].GetActor().m_ModeFlag = null;
                Tools.DestoryChildObject(Main._sMain.EnemysList[i].GetActor().gameObject.GetComponentInChildren<RoleControll>().gameObject,true);
            }
            Main._sMain.EnemysList.Clear();

            for (int i = 0; i < Main._sMain.SummonList.Count; i++)
            {
                Main._sMain.SummonList[i].GetActor().m_Anim = null;
                Main._sMain.SummonList[i].GetActor().m_ModeFlag = null;
                Tools.DestoryChildObject(Main._sMain.SummonList[i].GetActor().gameObject.GetComponentInChildren<RoleControll>().gameObject, true);
            }
            Main._sMain.SummonList.Clear();
        }

        //视角变更
        if (GUI.Button(mChangeCameraRect, "视角变更"))
        {
            // While a move is running, this return leaves WindowInner entirely, so the scene and
            // marker buttons are not drawn in that pass.
            if (mRunning)
                return;
            mRunning = true;
            // Cycles with wraparound: with 3 cameras the index goes 0→1→2→0. Since it starts at 0,
            // the first press targets camera 1.
            mCameraIndex++;
            mCurTime = 0;
            if (mCameraIndex >= Main._sMain.Cameras.Count)
            {
                mCameraIndex = 0;
            }

            GameObject target = Main._sMain.Cameras[mCameraIndex].gameObject;
            mTargetPostion = target.transform.position;
            mTargetEulerAngles = target.transform.eulerAngles;
            // All three cameras are interpolated from the main camera's start pose, so the
            // effect-layer and actor cameras take that pose on the first frame of the move.
            mStartPostion = Camera.main.gameObject.transform.position;
            mStartEulerAngles = Camera.main.gameObject.transform.eulerAngles;
        }

        //场景变更
        if (GUI.Button(mChangeScreen, "场景变更"))
        {
            // Hides the current screen, advances CurScreen with wraparound, then shows the new
            // one. CurScreen must already be a valid index.
            Main._sMain.Screens[Main._sMain.CurScreen].gameObject.SetActive(false);
            Main._sMain.CurScreen++;
            if (Main._sMain.CurScreen >= Main._sMain.Screens.Count)
            {
                Main._sMain.CurScreen = 0;
            }
            Main._sMain.Screens[Main._sMain.CurScreen].gameObject.SetActive(true);
        }

        //隐藏地面标记
        if (GUI.Button(mHiddenAperture, "隐藏地面标记"))
        {
            // Built on the first press from every MeshRenderer under Roles/BG, including BG
            // itself. The default GetComponentsInChildren skips inactive objects, so caching the
            // list lets later presses bring hidden markers back.
            if (mApertureList == null)
            {
                mApertureList = new List<GameObject>();
                GameObject BG = GameObject.Find("Roles/BG");

                MeshRenderer[] mr = BG.gameObject.transform.GetComponentsInChildren<MeshRenderer>();

                for (int i = 0; i < mr.Length; i++)
                {
                    mApertureList.Add(mr[i].gameObject);
                }
            }
            foreach (GameObject obj in mApertureList)
            {
                // Each object's own active flag is flipped, so markers that start in different
                // states stay out of step.
                obj.SetActive(!obj.activeSelf);
            }
        }

    }
    #region 相机变更
    int mCameraIndex;

    Vector3 mStartPostion;
    Vector3 mStartEulerAngles;

    Vector3 mTargetPostion;
    Vector3 mTargetEulerAngles;

    /// <summary>
    /// Set by the camera button and cleared by Update once the move ends.
    /// </summary>
    bool mRunning;

    float mCurTime = 0;
    /// <summary>
    /// Length of a camera move in seconds.
    /// </summary>
    float mRunTime = 0.8f;

    /// <summary>
    /// 技能预览时候的地面效果标记
    /// </summary>
    List<GameObject> mApertureList;

    /// <summary>
    /// Advances mCurTime and interpolates with the fraction mCurTime/mRunTime; for example, 0.4 s
    /// gives 0.5, halfway. Once 0.8 s is reached, all three cameras snap exactly to the target and
    /// the state resets.
    /// </summary>
    void Update()
    {
        if (mRunning)
        {
            mCurTime += Time.deltaTime;

            if (mCurTime >= mRunTime)
            {

                Camera.main.gameObject.transform.position = mTargetPostion;
                Camera.main.gameObject.transform.eulerAngles = mTargetEulerAngles;
                Main._sMain.EffectLayerCamera.transform.position = mTargetPostion;
                Main._sMain.EffectLayerCamera.transform.eulerAngles = mTargetEulerAngles;
                Main._sMain.ActorCamera.transform.position = mTargetPostion;
                Main._sMain.ActorCamera.transform.eulerAngles = mTargetEulerAngles;
                mRunning = false;
                mCurTime = 0;
                return;
            }

            Camera.main.gameObject.transform.position = Vector3.Lerp(mStartPostion, mTargetPostion, mCurTime / mRunTime);
            Camera.main.gameObject.transform.eulerAngles = Vector3.Lerp(mStartEulerAngles, mTargetEulerAngles, mCurTime / mRunTime);

            Main._sMain.EffectLayerCamera.transform.position = Vector3.Lerp(mStartPostion, mTargetPostion, mCurTime / mRunTime);
            Main._sMain.EffectLayerCamera.transform.eulerAngles = Vector3.Lerp(mStartEulerAngles, mTargetEulerAngles, mCurTime / mRunTime);

            Main._sMain.ActorCamera.transform.position = Vector3.Lerp(mStartPostion, mTargetPostion, mCurTime / mRunTime);
            Main._sMain.ActorCamera.transform.eulerAngles = Vector3.Lerp(mStartEulerAngles, mTargetEulerAngles, mCurTime / mRunTime);

        }
    }
    #endregion
}
