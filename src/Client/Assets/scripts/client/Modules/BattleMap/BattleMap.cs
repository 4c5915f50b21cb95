/*
 * Holds the client-side state of one battlefield map as a lazily created singleton: actors,
 * resource points, camp scores, timers and the last battle reports. SendBMMsg wraps outgoing
 * battlefield requests and queues them on the socket, and ParseBMMsg applies each server response
 * by creating or looking up actors and resource points by id and updating them. Changes meant for
 * the interface are signalled by setting BattleMapFlag bits instead of calling the UI directly.
 * Actor HUDs and models are loaded asynchronously, and NotifyMapHudLoaded and NotifyModeLoaded
 * attach the results by cast id. Scores and actor teams are split into "mine" and "other" by
 * comparing camp ids with m_HeroTeam, so that value must be set before those comparisons run.
 */
using UnityEngine;
using System.Collections.Generic;


public partial class BattleMap : Flagable
{
    /// <summary>
    /// Every actor built by CreateActorFromItem, the local hero included; GetFightActor scans it
    /// linearly by m_CastID.
    /// </summary>
    public NList<FightActor> m_Actors = new NList<FightActor>();
    /// <summary>
    /// Resource points taken from children of the battle map object; GetResPoint scans it linearly
    /// by m_ID.
    /// </summary>
    public NList<ResPoint> m_ResPoints = new NList<ResPoint>();

    public string m_BattleMap = "S_zhanchang01";//战场场景
    /// <summary>
    /// Defaults to 20 * 60 = 1200; replaced by the server's warRestTime on MAPDETAIL and ENTERMAP2,
    /// and set to 0 when the battle result arrives.
    /// </summary>
    public float m_BattleTime = 20 * 60; //战场总时间
    /// <summary>
    /// Taken from the server's freezeTime on MAPDETAIL; a value of 0 or less marks the battle as
    /// already started.
    /// </summary>
    public float m_FightTime = 15;//战斗时间

    public float m_resDis = 1.0f;
    public float KaiQiTime = 10;//开启一个据点需要的时间

    public int m_MaxScore = 2000;//战场胜利需要达到的总积分
    public FightHero m_Hero;
    /// <summary>
    /// Camp of the local hero, defaulting to 0. Camp ids in score items, resource points and actors
    /// are compared with it to decide mine versus other.
    /// </summary>
    public int m_HeroTeam = 0;

    public FogWarEffect m_fogWarEffect;

    public bool m_BattleEnd;//战场结束
    public bool m_BattleStart;//战场开始
    public int m_BattleResult;//战场结果
    public int m_RestSkillID;//休息技能ID
    /// <summary>
    /// Snapshot of Time.realtimeSinceStartup, taken whenever m_BattleTime is loaded from the
    /// server.
    /// </summary>
    public float m_BattleRealTime;//真实流逝时间

    /// <summary>
    /// m_myResPoint and m_otherResPoint are only reset to 0 by Init and Clear in this class.
    /// </summary>
    public int m_myResPoint;//己方据点数
    public int m_otherResPoint;//敌方据点数
    /// <summary>
    /// Set from the camp score entry whose camp equals m_HeroTeam.
    /// </summary>
    public int m_myResCount;//己方据点分数
    /// <summary>
    /// Set from any camp score entry whose camp is not the hero's, so with several such entries the
    /// last one in the list wins.
    /// </summary>
    public int m_otherResCount;//敌方据点分数

    static BattleMap _instance;//单例

    //for net

    public int m_curResID;//当前开启的据点
    public wargulch.C1413_WarGulchDetailRespMessage m_Detailresp;//战报
    public wargulch.C1412_WarGulchWarEndRespMessage m_Resultresp;//战报结果
    /// <summary>
    /// DQMSG sets this to 1 and KILLMSG sets it to 2, which tells the reader of SHOWMSG whether
    /// m_ResMsg or m_KillMsg is current. The other field keeps its older message.
    /// </summary>
    public int m_MSGTYPE;//消息类型 1,抢夺 2. 击杀敌将
    public wargulch.C1423_WarGulchKillNoticeRespMessage m_KillMsg;//主动推送击杀敌将消息
    public wargulch.C1424_WarGulchRobNoticeRespMessage m_ResMsg;//主动推送抢占资源点消息



    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call.
    /// Handlers inside this class also reach it through Instance().
    /// </summary>
    public static BattleMap Instance()
    {
        if (_instance == null)//如果没有Instance，那么一定是第一次创建，将进入初始化
        {
            _instance = new BattleMap ();//初始化新的instance
            if (_instance == null)//创建ET后instance仍是不可以用的，发出日志
            {
                UnityEngine.Debug.LogError("Failed to create the instance of " + typeof(BattleMap) + " as singleton!");
            }
        }
        //返回instance
        return _instance;
    }

    /// <summary>
    /// Resets m_BattleStart and m_BattleEnd plus everything Clear resets. The timers, m_HeroTeam
    /// and the stored reports are left as they are.
    /// </summary>
    public void Init()
    {
        m_BattleStart = false;
        m_BattleEnd = false;
        m_Hero = null;
        m_Actors.Clear();
        m_myResCount = 0;
        m_myResPoint = 0;
        m_otherResCount = 0;
        m_otherResPoint = 0;
        m_ResPoints.Clear();
    }

    /// <summary>
    /// Drops references to the hero, actors and resource points and zeroes the four score counters.
    /// Start/end flags, timers and m_HeroTeam are kept.
    /// </summary>
    public void Clear()
    {
        m_Hero = null;
        m_Actors.Clear();
        m_ResPoints.Clear();
        m_myResCount = 0;
        m_myResPoint = 0;
        m_otherResCount = 0;
        m_otherResPoint = 0;
    }

    /// <summary>
    /// Requires SceneManager's battle map object and CameraManager's camera to exist. Each call
    /// creates a new FogWarSys object under the map root. The FogWarEffect component is added to
    /// the camera only once, and later calls just re-enable it.
    /// </summary>
    public void AddFogWarSystem()
    {
        GameObject systemObj = new GameObject("FogWarSys");
        systemObj.transform.parent = SceneManager.Instance().m_BattleMapObject.transform;
        UtilTools.InitGameObject(systemObj);
        FogWarSystem s = systemObj.AddComponent<FogWarSystem>();

        if (m_fogWarEffect == null)
        {
            m_fogWarEffect = CameraManager.Instance().m_Camera.gameObject.AddComponent<FogWarEffect>();
        }
        m_fogWarEffect.enabled = true;
    }

    

    /// <summary>
    /// Each case takes a pooled MessageObject, sets the command id, attaches a new typed request
    /// and queues it on the socket. _Param is a skill id for USESKILL and a resource point id for
    /// the KAIQI cases; other cases ignore it. Unknown values send nothing.
    /// </summary>
    public void SendBMMsg(BMMSG _msg, int _Param = 0)
    {

        switch (_msg)
        {
            case BMMSG.USESKILL:
                {//使用技能
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1405_WARGULCHUSESKILL_REQ;
                wargulch.C1405_WarGulchUseSkillReqMessage reqMsg1 = new wargulch.C1405_WarGulchUseSkillReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                reqMsg1.skillId = _Param;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.KAIQI:
                {//开启据点
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1414_WARGULCHRESPOINTROBREADY_REQ;
                wargulch.C1414_WarGulchResPointRobReadyReqMessage reqMsg1 = new wargulch.C1414_WarGulchResPointRobReadyReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                reqMsg1.id = _Param;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.MOVE:
                { //同步移动 scene.C1351_SceneSyncMoveRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1351_SCENESYNCMOVE_REQ;
                scene.C1351_SceneSyncMoveReqMessage reqMsg1 = new scene.C1351_SceneSyncMoveReqMessage();
                
                reqMsgObj1.Obj = reqMsg1;
                // MOVE and STOP need m_Hero to be set. They project onto the ground plane: world x
                // becomes X and world z becomes Y, so position (3, 0.5, 7) is sent as posX 3, posY
                // 7, and height is lost.
                reqMsg1.dirX = m_Hero.mTrans.forward.x;
                reqMsg1.dirY = m_Hero.mTrans.forward.z;
                reqMsg1.posX = m_Hero.mTrans.position.x;
                reqMsg1.posY = m_Hero.mTrans.position.z;

                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.STOP:
                { //scene.C1352_SceneSyncStopRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1352_SCENESYNCSTOP_REQ;
                scene.C1352_SceneSyncStopReqMessage reqMsg1 = new scene.C1352_SceneSyncStopReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                reqMsg1.dirX = m_Hero.mTrans.forward.x;
                reqMsg1.dirY = m_Hero.mTrans.forward.z;
                reqMsg1.posX = m_Hero.mTrans.position.x;
                reqMsg1.posY = m_Hero.mTrans.position.z;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;

            case BMMSG.BATTLEDETAIL:
                {//战场战报 //cswargulch.C1413_WarGulchDetailRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1413_WARGULCHDETAIL_REQ;
                wargulch.C1413_WarGulchDetailReqMessage reqMsg1 = new wargulch.C1413_WarGulchDetailReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;

            case BMMSG.ENTERMAP:
                {//进入地图 //scene.C1350_SceneEnterRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1350_SCENEENTER_REQ;
                scene.C1350_SceneEnterReqMessage reqMsg1 = new scene.C1350_SceneEnterReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.MAPDETAIL:
                {//地图信息 //csWargulch.C1404_WarGulchSceneInfoRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1406_WARGULCHSCENEENTER_REQ;
                wargulch.C1406_WarGulchSceneEnterAfterPkReqMessage reqMsg1 = new wargulch.C1406_WarGulchSceneEnterAfterPkReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.KAIQISUCCESS:
                {//战场开启据点 //cswargulch.C1415_WarGulchResPointRobRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1415_WARGULCHRESPOINTROB_REQ;
                wargulch.C1415_WarGulchResPointRobReqMessage reqMsg1 = new wargulch.C1415_WarGulchResPointRobReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                reqMsg1.id = _Param;
                // Remembers which point is being opened, because the KAIQIRESULT2 handler reads
                // this to reset that point to state 0 on failure.
                m_curResID = _Param;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            case BMMSG.KAIQICANCEL:
                {//取消开启 //cswargulch.C1416_WarGulchResPointRobCancelRespMessage
                MessageObject reqMsgObj1 = MessageObject.GetMessageObject();
                reqMsgObj1.CmdID = (int)CommandID.C1416_WARGULCHRESPOINTROBCANCEL_REQ;
                wargulch.C1416_WarGulchResPointRobCancelReqMessage reqMsg1 = new wargulch.C1416_WarGulchResPointRobCancelReqMessage();
                reqMsgObj1.Obj = reqMsg1;
                reqMsg1.id = _Param;
                NetManger.Instance().AddHttpMsg(reqMsgObj1, NetType.Socket);
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Returns the first point whose m_ID matches, or null when none does.
    /// </summary>
    public ResPoint GetResPoint(int _ID)
    {
        for (int i = 0; i < m_ResPoints.size; i++)
        {
            if (m_ResPoints[i].m_ID == _ID)
            {
                return m_ResPoints[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first actor whose m_CastID matches, or null when none does.
    /// </summary>
    public FightActor GetFightActor(int _ID)
    {
        for (int i = 0; i < m_Actors.size; i++)
        {
            if (m_Actors[i].m_CastID == _ID)
            {
                return m_Actors[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Called with a loaded model for cast id _ID. The model is kept only if that actor exists and
    /// has no model yet; otherwise the object is destroyed so it does not stay in the scene
    /// unowned.
    /// </summary>
    public void NotifyModeLoaded(GameObject _Mode, int _ID)
    { 
        FightActor fActor = GetFightActor(_ID);

        if (fActor != null)
        {
            if (fActor.m_Mode == null)
            {
                fActor.InitMode(_Mode);
            }
            else
            {
                GameObject.Destroy(_Mode);
            }
        }
        else 
        {
            GameObject.Destroy(_Mode);
        }
    }

    /// <summary>
    /// Called with a loaded HUD object for _castID. An actor without a HUD gets a MapHud under the
    /// HUD root via SetHud. An actor that already has one rebinds its existing HUD, and the new
    /// object is destroyed, as it also is when the actor is unknown.
    /// </summary>
    public void NotifyMapHudLoaded(GameObject Hud, int _castID)
    {
        FightActor fActor = GetFightActor(_castID);

        if (fActor != null)
        {
            if (fActor.m_Hud == null)
            {
                MapHud hud = Hud.AddComponent<MapHud>();
                Hud.transform.parent = UIManager.Instance().GetMapHudRoot().transform;
                UtilTools.InitGameObject(hud.gameObject);
                fActor.SetHud(hud);
            }
            else
            {
                fActor.m_Hud.SetActor(fActor);
                GameObject.Destroy(Hud);
            }

        }
        else
        {
            GameObject.Destroy(Hud);
        }

     }

    /// <summary>
    /// No point is instantiated here. A new id is matched to an existing child of the battle map
    /// object with that name, for example id 3 to child "3", which then gets a ResPoint. If no such
    /// child exists, nothing is created or updated. Known or newly found points take the item's id
    /// and camp.
    /// </summary>
    public void CreateResPointFromItem(wargulch.WarGulchResPointItem _Item)
    {
        ResPoint point = GetResPoint(_Item.id);

        if (point == null)
        { 
             {
                Transform t = SceneManager.Instance().m_BattleMapObject.transform.FindChild(_Item.id + "");
                if (t != null)
                {
                    t.parent = SceneManager.Instance().m_BattleMapObject.transform;
                    point = t.gameObject.AddComponent<ResPoint>();
                    // The point is registered with the battle map UI only when that UI currently
                    // exists, but it is added to m_ResPoints either way.
                    if (BattleMapUI.s_BattleMapUI != null)
                    {
                        BattleMapUI.s_BattleMapUI.SetResPoint(point, _Item.id);
                    }
                    m_ResPoints.Add(point);
                }
            }

        }
        if (point != null)
        {
            point.m_ID = _Item.id;
            point.SetTeam(_Item.campId);
        }
    }

    /// <summary>
    /// Reuses the actor with this roleId or builds one on a new GameObject named after the id under
    /// the map root. The role matching HeroData's m_RoleID becomes a FightHero, is stored in m_Hero
    /// and sets m_HeroTeam. The team is assigned only at creation. Role states, hero list,
    /// position, name, rank and level are applied on every call.
    /// </summary>
    public FightActor CreateActorFromItem(scene.SceneRoleItem _Item)
    {
        FightActor fActor = null;
        fActor = GetFightActor(_Item.roleId);

        if (fActor == null)
        {
            GameObject m_ActorObj = new GameObject(_Item.roleId.ToString());
            m_ActorObj.transform.parent = SceneManager.Instance().m_BattleMapObject.transform;
            if (_Item.roleId == HeroData.s_heroData.m_RoleID)
            {
                m_Hero = m_ActorObj.AddComponent<FightHero>();
                fActor = m_Hero;
                fActor.m_Team = _Item.camp;
                m_HeroTeam = _Item.camp;
            }
            else
            {
                fActor = m_ActorObj.AddComponent<FightActor>();
                fActor.m_Team = _Item.camp;
            }
            m_Actors.Add(fActor);
        }

        for (int i = 0; i < _Item.roleStateItem.Count; i++)
        {
            fActor.InitRoleState(_Item.roleStateItem[i]);
        }
        // Keeps a reference to the message's own list, not a copy made here.
        fActor.m_HeroList = _Item.liveHeroTids;
        fActor.m_CastID = _Item.roleId;
        fActor.SetPos(_Item.posX, _Item.posY);
        fActor.m_HeroName = _Item.roleName;
        fActor.m_Rank = GetRankNameFromRank(_Item.armyRank);
        fActor.m_IRank = _Item.armyRank;
        fActor.m_Level = _Item.roleLevel;
        // icons is a 1-based index into s_system_setup_icons, and values above the table length
        // fall back to 1. With 4 entries, icons 3 reads entry 2 and icons 6 becomes 1 and reads
        // entry 0. Zero or negative leaves m_ResID unchanged. The fallback is written back into
        // _Item.
        if (_Item.icons > 0)
        {
            if (_Item.icons > DataManager.s_system_setup_icons.Length)
            {
                _Item.icons = 1;
            }
            fActor.m_ResID = DataManager.s_system_setup_icons[_Item.icons - 1].HeroRes;
        }
        return fActor;
    }

    /// <summary>
    /// Teammates of the hero become revealers and are forced visible. Enemies only lose the
    /// revealer flag, and their visibility is left as it is here.
    /// </summary>
    public void SetActorTeam(FightActor _FActor)
    {
        if (BattleMapUI.s_BattleMapUI != null)
        {
            BattleMapUI.s_BattleMapUI.SetActor(_FActor,_FActor.m_Team == m_HeroTeam);
        }
        if (_FActor.m_Team == m_HeroTeam)
        {
            _FActor.isReVealer = true;
            _FActor.SetVisiable(true);
        }
        else
        {
            _FActor.isReVealer = false;
        }
    }


    /// <summary>
    /// Entries with the hero's camp update my score and set SHOWMYRESCOUNT; all others update the
    /// other score and set SHOWOTHERRESCOUNT. An empty list changes nothing and sets no flag.
    /// </summary>
    public void RefreshScores(List<wargulch.WarGulchCampScoreItem> Items)
    {
        for (int i = 0; i < Items.Count; i++)
        {
            wargulch.WarGulchCampScoreItem item = Items[i];
            if (item.camp == m_HeroTeam)
            {
                m_myResCount = item.score;
                SetFlag(BattleMapFlag.SHOWMYRESCOUNT);
            }
            else
            {
                m_otherResCount = item.score;
                SetFlag(BattleMapFlag.SHOWOTHERRESCOUNT);
            }
        }

    }

    /// <summary>
    /// 收到协议 加入消息队列
    /// </summary>
    /// <param name="_msg"></param>
    /// <param name="Obj"></param>
    public void ParseBMMsg(BMMSG _msg, MessageObject Obj)
    {
        // Each case casts Obj.Obj straight to its response type, so the caller must pair every
        // BMMSG with the matching message or the cast throws.
        switch (_msg)
        {
            case BMMSG.USESKILL:
                {//使用技能 //cswargulch.C1405_WarGulchUseSkillRespMessage
                wargulch.C1405_WarGulchUseSkillRespMessage Msg = (wargulch.C1405_WarGulchUseSkillRespMessage)Obj.Obj;
                // A positive result means success. Skill 1 hides the hero, skill 3 sets speed
                // scale 1.5 with its effect, and skill 2 shows the FanYin effect. Any other id
                // only starts the cooldown below. The hero must exist.
                if (Msg.result > 0)
                {
                    switch (Msg.skillId)
                    {
                        case 1:
                            {
                                m_Hero.SetHiden();
                            }
                            break;
                        case 3:
                            {
                                m_Hero.m_SpeedScale = 1.5f;
                                m_Hero.ShowJiaSuEffect();
                            }
                            break;
                        case 2:
                            {
                                m_Hero.ShowFanYinEffect();
                            }
                            break;
                    }

                    SetFlag(BattleMapFlag.RESTSKILLCD);
                    m_RestSkillID = Msg.skillId;
                }
                else
                {
                    // On failure, the server's info text is shown and no cooldown starts.
                    PopMsgData.Instance().ShowPopMsg(Msg.info + "", null, 1);
                }
                }
                break;

            case BMMSG.KAIQI:
                {  //开启据点 //cswargulch.C1414_WarGulchResPointRobReadyRespMessage
                wargulch.C1414_WarGulchResPointRobReadyRespMessage Msg = (wargulch.C1414_WarGulchResPointRobReadyRespMessage)Obj.Obj;
                ResPoint resP = GetResPoint(Msg.id);
                if (resP != null)
                {

                    // For a known point, a successful ready reply puts it in state 2 and any other
                    // result puts it back in state 0. Unknown ids are ignored.
                    if (Msg.result > 0)
                    {
                        resP.SetState(2);
                    }
                    else
                    {
                        resP.SetState(0);
                    }
                }

                }
                break;

            case BMMSG.MOVE:
                {//同步移动 //cswargulch.C1351_SceneSyncMoveRespMessage
                //玩家开始移动
                scene.C1351_SceneSyncMoveRespMessage Msg = (scene.C1351_SceneSyncMoveRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    // Actors in a fight ignore move and stop sync, so their position is not
                    // overwritten mid-fight.
                    if (!fActor.m_InFight)
                    {
                        // Switches to state 2 before applying the reported position and facing.
                        fActor.SetState(2, false);
                        fActor.SetPosAndDir(Msg.posX, Msg.posY, Msg.dirX, Msg.dirY);
                    }
                }

                }
                break;
            case BMMSG.STOP:
                {//同步停止 //cswargulch.C1352_SceneSyncStopRespMessage
                scene.C1352_SceneSyncStopRespMessage Msg = (scene.C1352_SceneSyncStopRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    if (!fActor.m_InFight)
                    {
                        // Unlike MOVE, STOP hands the actor a target to run to and a final facing
                        // instead of placing it directly.
                        fActor.SetRunToAndDir(Msg.posX, Msg.posY, Msg.dirX, Msg.dirY);
                    }
                }

                }
                break;
            case BMMSG.STATE:
                {//状态同步 //cswargulch.C1355_SceneStateInfoRespMessage
                scene.C1355_SceneStateInfoRespMessage Msg = (scene.C1355_SceneStateInfoRespMessage)Obj.Obj;

                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    fActor.InitRoleState(Msg.stateItem);
                }

                }
                break;

            case BMMSG.RESINFO:
                { //战场资源信息 	//cswargulch.C1408_WarGulchCampScoreRespMessage
                    wargulch.C1408_WarGulchCampScoreRespMessage Msg = (wargulch.C1408_WarGulchCampScoreRespMessage)Obj.Obj;
                    // Same split as RefreshScores: the hero's camp updates my score and any other
                    // camp updates the other score.
                    for (int i = 0; i < Msg.campScoreItems.Count; i++)
                    {
                        wargulch.WarGulchCampScoreItem item = Msg.campScoreItems[i];
                        if (item.camp == m_HeroTeam)
                        {
                            m_myResCount = item.score;
                            SetFlag(BattleMapFlag.SHOWMYRESCOUNT);
                        }
                        else
                        {
                            m_otherResCount = item.score;
                            SetFlag(BattleMapFlag.SHOWOTHERRESCOUNT);
                        }

                    }
                }
                break;
            case BMMSG.BATTLERESULT:
                {
                    //战场战报结果	//cswargulch.C1412_WarGulchWarEndRespMessage
                    m_Resultresp = (wargulch.C1412_WarGulchWarEndRespMessage)Obj.Obj;
                    // Zeroing both timers together with m_BattleEnd stops the remaining countdowns
                    // once the result is shown.
                    m_BattleEnd = true;
                    m_FightTime = 0;
                    m_BattleTime = 0;
                    SetFlag(BattleMapFlag.SHOW_RESULT);
                }
                break;
            case BMMSG.BATTLEDETAIL:
                {//战场战报	//cswargulch.C1413_WarGulchDetailRespMessage
                    m_Detailresp = (wargulch.C1413_WarGulchDetailRespMessage)Obj.Obj;
                }
                break;
            case BMMSG.ENTERMAP:
                {//进入地图

                scene.C1350_SceneEnterRespMessage Msg = (scene.C1350_SceneEnterRespMessage)Obj.Obj;
                int mapID = Msg.sceneId;
                // Creates any new actors first, then walks every actor, old ones included, to
                // reapply team, enable updating and start missing loads.
                for (int i = 0; i < Msg.roleItem.Count; i++)
                {
                    scene.SceneRoleItem item = Msg.roleItem[i];
                    CreateActorFromItem(item);
                }

                for (int i = 0; i < m_Actors.size; i++)
                {
                    SetActorTeam(m_Actors[i]);
                    m_Actors[i].canUpdate = true;
                    // The start-load flags keep repeated ENTERMAP or OTHERADD messages from
                    // requesting a second HUD or model while the first load is still pending. The
                    // cast id passed along is the id that the Notify callbacks look up.
                    if (m_Actors[i].m_Hud == null && m_Actors[i].m_HudStartLoad == false)
                    {
                        m_Actors[i].m_HudStartLoad = true;
                        ResManager.Instance().LoadMapHudUI(TextManager.GetUIDataPath("UI/UIData/UI_HUD2"), m_Actors[i].m_CastID);
                    }
                    if (m_Actors[i].m_Hud != null)
                    {
                        m_Actors[i].m_Hud.RefreshTeam();
                    }
                    if (m_Actors[i].m_Mode == null && m_Actors[i].m_ModeStartLoad == false)
                    { 
                        m_Actors[i].m_ModeStartLoad = true;
                        // The model path is built from m_ResID, so m_ResID 1001 loads
                        // "Actor/1001/1001".
                        ResManager.Instance().LoadMapActor("Actor/" + m_Actors[i].m_ResID + "/" + m_Actors[i].m_ResID, m_Actors[i].m_CastID);
                    }
                }

                //刷新数据 //资源点归属
                Instance().SetFlag(BattleMapFlag.SHOWMYRESCOUNT);
                // Raises all four score and ownership flags so the UI redraws both counts and both
                // sides' points after entering.
                Instance().SetFlag(BattleMapFlag.SHOWOTHERRESCOUNT);
                Instance().SetFlag(BattleMapFlag.SHOWMYRES);
                Instance().SetFlag(BattleMapFlag.SHOWOTHERRES);



            }
                break;
            case BMMSG.MAPDETAIL:
                {//地图信息 //csWargulch.C1404_WarGulchSceneInfoRespMessage
                wargulch.C1404_WarGulchSceneInfoRespMessage Msg = (wargulch.C1404_WarGulchSceneInfoRespMessage)Obj.Obj;
                // The team is set first so that the point and score handling below compares
                // against the new camp.
                m_HeroTeam = Msg.campType;
                for (int i = 0; i < Msg.resPointItems.Count; i++)
                {
                    wargulch.WarGulchResPointItem item = Msg.resPointItems[i];
                    CreateResPointFromItem(item);
                }

                RefreshScores(Msg.campScoreItems);
                m_FightTime = Msg.freezeTime;
                // For example, freezeTime 5 leaves the battle not started with m_FightTime 5,
                // while 0 starts it immediately.
                if (m_FightTime <= 0.0f)
                {
                    m_BattleStart = true;
                }
                else
                {
                    m_BattleStart = false;
                }
               
                m_BattleTime = Msg.warRestTime;
                m_BattleRealTime = Time.realtimeSinceStartup;

                // Both time-refresh flags are set here, whereas ENTERMAP2 sets only REFRESH_TIME.
                Instance().SetFlag(BattleMapFlag.REFRESH_TIME);
                Instance().SetFlag(BattleMapFlag.REFRESH_TIME2);

                }
                break;
            case BMMSG.OTHER_SKILL:
                {//他人使用技能 //cswargulch.C1407_WarGulchUseSkillNoticeRespMessage

                wargulch.C1407_WarGulchUseSkillNoticeRespMessage Msg = (wargulch.C1407_WarGulchUseSkillNoticeRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    // For other actors' skills, only skill 2 has a visible effect; other ids are
                    // ignored.
                    if (Msg.skillId == 2)
                    {
                        fActor.ShowFanYinEffect();
                    }
                }
                }
                break;
            case BMMSG.HERONUM:
                {//英雄数量变化 //cswargulch.C1353_SceneLiveHeroTidRespMessage

                scene.C1353_SceneLiveHeroTidRespMessage Msg = (scene.C1353_SceneLiveHeroTidRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    // Replaces the live hero list and redraws the HUD heads if the HUD is already
                    // loaded.
                    fActor.m_HeroList = Msg.liveheroTids;

                    if (fActor.m_Hud != null)
                    {
                        fActor.m_Hud.RefreshHeads();
                    }
                }
                }
                break;

            case BMMSG.HERORELIVE:
                {//英雄死亡和复活 //scene.C1356_SceneRoleRebornRespMessage
                scene.C1356_SceneRoleRebornRespMessage Msg = (scene.C1356_SceneRoleRebornRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    fActor.m_HeroList = Msg.liveheroTids;

                    if (fActor.m_Hud != null)
                    {
                        fActor.m_Hud.RefreshHeads();
                    }
                    // Rebirth moves the actor to the given spot and then sets state 1.
                    fActor.SetPos(Msg.posX,Msg.posY);
                    fActor.SetState(1,false);
                    
                }

                }
                break;
            case BMMSG.OTHERADD:
                {//其他主角加入 //cswargulch.C1354_SceneRoleEnterNotifyRespMessage
                // Arrivals received while not in the battle map are dropped, so those actors
                // appear only through a later ENTERMAP.
                if (SceneManager.Instance().IsInBattleMap() == false)//不在战场界面时收到的消息，忽略
                {
                    return;
                }
                scene.C1354_SceneRoleEnterNotifyRespMessage Msg = (scene.C1354_SceneRoleEnterNotifyRespMessage)Obj.Obj;
                FightActor fActor = CreateActorFromItem(Msg.roleItem);
                if (fActor != null)
                {
                    SetActorTeam(fActor);
                    // The newcomer starts updating only once the local hero exists.
                    if (Instance().m_Hero != null)
                    {
                        fActor.canUpdate = true;
                    }
                    if (fActor.m_Hud == null && fActor.m_HudStartLoad == false)
                    {
                        fActor.m_HudStartLoad = true;
                        ResManager.Instance().LoadMapHudUI(TextManager.GetUIDataPath("UI/UIData/UI_HUD2"), fActor.m_CastID);
                    }
                    if (fActor.m_Hud != null)
                    {
                        fActor.m_Hud.RefreshTeam();
                    }

                    if (fActor.m_Mode == null && fActor.m_ModeStartLoad == false)
                    { 
                        fActor.m_ModeStartLoad = true;
                    ResManager.Instance().LoadMapActor("Actor/" + fActor.m_ResID + "/" + fActor.m_ResID, fActor.m_CastID);
                    }
                    fActor.SetNoNet(false);
                }

                }
                break;
            case BMMSG.OTHEREXIT:
                {//其他主角离开 //cswargulch.C1357_SceneRoleLeaveRespMessage
                scene.C1357_SceneRoleLeaveRespMessage Msg = (scene.C1357_SceneRoleLeaveRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    fActor.Exit();
                }

                }
                break;
            case BMMSG.KAIQIRESULT:
                { //开启据点结果 //cswargulch.C1417_WarGulchResPointRobOperateRespMessage
                wargulch.C1417_WarGulchResPointRobOperateRespMessage Msg = (wargulch.C1417_WarGulchResPointRobOperateRespMessage)Obj.Obj;
                FightActor fActor = GetFightActor(Msg.roleId);
                if (fActor != null)
                {
                    // A type of 0 passes true and any other type passes false for the given point.
                    fActor.SetKaiQI(Msg.id, Msg.type == 0);
                }
                }
                break;
            case BMMSG.KAIQIRESULT2:
                {
                wargulch.C1415_WarGulchResPointRobRespMessage Msg = (wargulch.C1415_WarGulchResPointRobRespMessage)Obj.Obj;
                // On failure, the point remembered in m_curResID goes back to state 0 and the
                // server's text is shown. On success, the open effect plays on the hero if one
                // exists.
                if (Msg.result <= 0)
                {
                    ResPoint resP = GetResPoint(m_curResID);
                    if (resP != null)
                    {
                        resP.SetState(0);
                    }
                    PopMsgData.Instance().ShowPopMsg(Msg.info, null, 1);
                }
                else
                {
                    if (Instance().m_Hero != null)
                    {
                        Instance().m_Hero.ShowKaiQiEffect();
                    }
                }
                }


                break;
            case BMMSG.RESTEAM:
                {//开启据点转移归属 //cswargulch.C1418_WarGulchResPointCampRespMessage



                
                wargulch.C1418_WarGulchResPointCampRespMessage Msg = (wargulch.C1418_WarGulchResPointCampRespMessage)Obj.Obj;
                ResPoint resP = GetResPoint(Msg.id);
                if (resP != null)
                {
                    // The point takes its new camp and returns to state 0, and every actor other
                    // than the hero is told it is no longer opening that point.
                    resP.SetTeam(Msg.cmpaId);
                    resP.SetState(0);
                }
                for (int i = 0; i < m_Actors.size; i++)
                {
                    FightActor fActor = m_Actors[i];
                    if (fActor != m_Hero)
                    {
                        fActor.SetKaiQI(Msg.id, false);
                    }
                }

                }
                break;
            case BMMSG.DQMSG:
                {
                // The robbery notice and the kill notice share the SHOWMSG flag, and m_MSGTYPE
                // tells them apart.
                m_MSGTYPE = 1;
                m_ResMsg = (wargulch.C1424_WarGulchRobNoticeRespMessage)Obj.Obj;
                Instance().SetFlag(BattleMapFlag.SHOWMSG);
                }
                break;
            case BMMSG.KILLMSG:
                {
                m_MSGTYPE = 2;
                m_KillMsg = (wargulch.C1423_WarGulchKillNoticeRespMessage)Obj.Obj;
                Instance().SetFlag(BattleMapFlag.SHOWMSG);
                }
                break;
            case BMMSG.ENTERMAP2:
                {
                wargulch.C1425_WarGulchReEnterRespMessage Msg = (wargulch.C1425_WarGulchReEnterRespMessage)Obj.Obj;
                // Re-entry mirrors MAPDETAIL, but the battle is always marked not started with
                // m_FightTime 0. Role states and the live hero list go only to an already existing
                // hero.
                Instance().m_HeroTeam = Msg.campType;
  
                for (int i = 0; i < Msg.resPointItems.Count; i++)
                {
                    wargulch.WarGulchResPointItem item = Msg.resPointItems[i];
                    CreateResPointFromItem(item);
                }

                RefreshScores(Msg.campScoreItems);
                m_BattleStart = false;
                m_FightTime = 0;
                m_BattleTime = Msg.warRestTime;
                m_BattleRealTime = Time.realtimeSinceStartup;

                if (Instance().m_Hero != null)
                {
                    for (int i = 0; i < Msg.stateItems.Count; i++)
                    {
                        Instance().m_Hero.InitRoleState(Msg.stateItems[i]);
                    }
                    Instance().m_Hero.m_HeroList = Msg.liveHeroTids;
                }
                Instance().SetFlag(BattleMapFlag.REFRESH_TIME);
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Ranks are 1-based while rank data is 0-based: rank 3 reads GetRankData(2). Unknown ranks
    /// give an empty string.
    /// </summary>
    public static string GetRankNameFromRank(int _rank)
    {
        RankData rankData = SceneDataManager.Instance().GetRankData(_rank - 1);
        if (rankData != null)
        {
            return rankData.Name;
        }
        return string.Empty;
    }

    /// <summary>
    /// Without a hero, the loaded effect is destroyed at once so it does not linger in the scene.
    /// </summary>
    public void NotifyKaiQiEffect(GameObject _effect)
    {
        if (m_Hero != null)
        {
            m_Hero.NotifyKaiQiEffectLoad(_effect);
        }
        else
        {
            GameObject.DestroyImmediate(_effect);
        }
    }

    /// <summary>
    /// A speed effect for an unknown actor id is destroyed immediately.
    /// </summary>
    public void NotifyJiaSuEffect(GameObject _effect, int _ID)
    {
        FightActor fActor = GetFightActor(_ID);

        if (fActor != null)
        {
            fActor.NotifyJiaSuEffect(_effect);
        }
      else
      {
          GameObject.DestroyImmediate(_effect);
      }
    }

    /// <summary>
    /// A FanYin effect for an unknown actor id is destroyed immediately.
    /// </summary>
    public void NotifyFanYinEffect(GameObject _effect, int _ID)
    {
        FightActor fActor = GetFightActor(_ID);

        if (fActor != null)
        {
            fActor.NotifyFanYinEffect(_effect); 
        }
        else
        {
            GameObject.DestroyImmediate(_effect);
        }
    }
}
