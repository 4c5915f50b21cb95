/*
 * Button and event handlers for the battle screen. They toggle auto battle, fight speed and sound,
 * pause the game behind a settings panel, run a countdown that unlocks a skip button, and drive a
 * comment list for replays. Most exit handlers write an ExitType into BattleManager.s_ExitGame,
 * chosen from m_BattleType, and then call HidenWin. Time.timeScale is shared state with two
 * separate backups. The settings panel stores it in m_curTimeScale and RestCurTimeScale restores
 * it, while the comment list keeps backUpScale guarded by isTuZaoTimeScale. The skip countdown is
 * armed by InitSkip, advanced by UpdateSkip and consumed by OnSkip once it reaches zero.
 */
using UnityEngine;

public partial class BattleUI : MonoBehaviour {

    void OnClickItem(GameObject g)
    {
        // The slot number comes from the last character of the parent's name only, so it must be a
        // single digit 1-9. For example, a parent named "Item3" gives "3", which becomes index 2
        // into s_BattleGoods.
        string name = g.transform.parent.name;
        name = name.Substring(name.Length - 1);
        int nIndex = int.Parse(name) - 1;
        int goodsId = BattleUIData.s_BattleGoods[nIndex].goodsId;
        UIManager.Instance().ShowGoodsInfo(goodsId);
    }

    void OnGetCityTweenScale()
    {
        // Turns the m_GetCity panel's 2D collider back on so it can receive clicks; OnGetCityExit
        // is what later hides the panel.
        BattleUIData.Instance().m_GetCity.collider2D.enabled = true;
    }

    void OnGetCityExit(GameObject g)
    {
        BattleUIData.Instance().m_GetCity.SetActive(false);
        //说明过了第四小关
        BattleUIData.Instance().SetFlag(65536, 1);

        // Only records the requested exit route; leaving the battle is left to whatever reads
        // s_ExitGame.
        BattleManager.s_ExitGame = ExitType.City;

    }

    void OnVideoEndTweenScale()
    {
        BattleUIData.Instance().m_VideoEnd.collider2D.enabled = true;
    }

    void OnVideoEndExit(GameObject g)
    {
        BattleUIData.Instance().m_VideoEnd.SetActive(false);
        // Reuses the get-city exit with a null argument, which that handler never reads, so the
        // flag and City exit are applied exactly as for the get-city panel.
        OnGetCityExit(null);
    }

    void OnClickAuto(GameObject g)
    {
        // PVP2 toggles s_ForceAuto instead of s_IsAuto; every other battle type flips the ordinary
        // auto flag and refreshes the running battle.
        if (BattleManager.Instance().m_BattleType != BattleType.PVP2)
        {
            Battle.s_IsAuto = !Battle.s_IsAuto;
            Battle mBattle = BattleManager.Instance().GetCurBattle();
            if (mBattle != null)
            {
                mBattle.RefreshAutoState();
            }
            m_AutoSetting.spriteName = Battle.s_IsAuto == false ? "auto2" : "auto";
            m_AutoOn.text = Battle.s_IsAuto == false ? "off" : "on";
            m_AutoOn.color = Battle.s_IsAuto == false ? Color.gray : _C_BLUE_;
            AudioManager.Instance().PlayUIAudio("ButtonOK");

            // Only PVP1 and INFINITE_TRAIL copy the new choice into s_SavedAuto.
            if (BattleManager.Instance().m_BattleType == BattleType.PVP1 || BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
            {
                Battle.s_SavedAuto = Battle.s_IsAuto;
            }
        }
        else
        {
            Battle.s_ForceAuto = !Battle.s_ForceAuto;
            Battle mBattle = BattleManager.Instance().GetCurBattle();
            if (mBattle != null)
            {
                mBattle.RefreshForceAuto();
            }
            // In this branch the sprite still follows s_IsAuto, while the label text and colour
            // follow s_ForceAuto.
            m_AutoSetting.spriteName = Battle.s_IsAuto == false ? "auto2" : "auto";
            m_AutoOn.text = Battle.s_ForceAuto == false ? "off" : "on";
            m_AutoOn.color = Battle.s_ForceAuto == false ? Color.gray : _C_BLUE_;
            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }

        // Runs after the toggle so the skip countdown starts or stops to match the new auto state.
        // In PVP2 s_IsAuto is unchanged, so it sees the previous state.
        CheckSkip();

        AutoQuan.gameObject.SetActive(false);

        //判断  关闭自动战斗掉引导
        int state = GuideManager.sGuideMark.GetStep(30, false);
        if (state != -1)
        {
            GuideManager.sGuideMark.SetState(30, -1);
            //发送服务器协议
            MessageSendManager.Instance().SendProto103(30, -1);
        }
    }
    //检查是否开启战斗跳过功能
    void CheckSkip()
    {
        if (Battle.s_IsAuto)
        {
            // The timer is reset only when m_curBattle is zero or below. Otherwise InitSkip shows
            // the button again but keeps the existing deadline in m_SkipStartTime.
            InitSkip(BattleManager.Instance().m_curBattle <= 0);
        }
        else
        {
            EndSkip();
        }
    }
    //初始化战斗跳过功能
    void InitSkip(bool resetTime = true)
    {
        // These six battle types never show the skip button; returning here also leaves ShowSkip
        // and JumpSkip unchanged.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP2 ||
            BattleManager.Instance().m_BattleType == BattleType.RECORD ||
            BattleManager.Instance().m_BattleType == BattleType.FAKE_TYPE_1 ||
            BattleManager.Instance().m_BattleType == BattleType.GUIDE ||
            BattleManager.Instance().m_BattleType == BattleType.PVP ||
            BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
            return;
        m_Skip.SetActive(true);
        ShowSkip = true;
        JumpSkip = true;
        if (resetTime)
        {
            m_SkipSprite.fillAmount = 1f;
            // The countdown length is skipBattle seconds from the vip_config row at the player's
            // vipLevel. m_SkipStartTime actually holds the deadline: with skipBattle 10 at
            // realtime 100, it becomes 110. Time.realtimeSinceStartup ignores Time.timeScale, so
            // the countdown keeps running while the settings panel pauses the game.
            vip_config vip = DataManager.s_vip_config[RechargeUIData.Instance().vipLevel];
            int time = vip.skipBattle;
            m_SkipStartTime = time + Time.realtimeSinceStartup;
            m_LastSkipTime = time;
            m_SkipMaxTime = time;
            m_SkipTxt.text = m_LastSkipTime.ToString();
        }

    }
    //关闭战斗跳过功能
    void EndSkip(bool _realEnd = true)
    {
        // Hides the button and clears both gates, so UpdateSkip returns early until InitSkip runs
        // again.
        m_Skip.SetActive(false);
        m_SkipTime = PRE_STAR_SCALE;
        ShowSkip = false;
        JumpSkip = false;

        // OnSkip passes false so that s_isSetSkipFight, just set to true, survives; a normal
        // shutdown clears both battle skip flags.
        if (_realEnd)
        {
            Battle.s_isSetSkipFight = false;
            Battle.s_isAutoToEnd = false;
        }
        
    }
    //每帧刷新战斗跳过功能
    void UpdateSkip()
    {
        //没开自动  直接返回
        if (Battle.s_IsAuto == false)
            return;
        //没显示倒数  返回
        if (ShowSkip == false)
            return;
        //不可跳过
        if (JumpSkip == false)
            return;
        // Remaining seconds until the deadline stored by InitSkip.
        m_SkipTime = m_SkipStartTime - Time.realtimeSinceStartup;
        // Once time runs out, JumpSkip is cleared so later calls stop here. m_SkipTime stays at or
        // below zero, which is the condition OnSkip checks before accepting a click.
        if (m_SkipTime <= 0)
        {
            m_SkipTxt.text = TextIndex.ACTORCONTROLER_2288_0;//取消
            JumpSkip = false;
            m_SkipSprite.fillAmount = 0;
            return;
        }
        //判断整数
        int time = Mathf.CeilToInt(m_SkipTime);
        if (time != m_LastSkipTime)
        {
            m_LastSkipTime = time;
            m_SkipTween.ResetToBeginning();
            m_SkipTween.enabled = true;
            m_SkipTxt.text = time.ToString();
        }

        // Guards the division for a zero maximum. For example, 2.5 s left of 10 gives a fill of
        // 0.25.
        if (m_SkipMaxTime > 0)
        {
            m_SkipSprite.fillAmount = m_SkipTime / m_SkipMaxTime;
        }
    }
    //战斗跳过
    void OnSkip(GameObject g)
    {
        // A click counts only with auto on and the countdown finished. The skip request is then
        // left in Battle.s_isSetSkipFight for the battle to act on.
        if (Battle.s_IsAuto && m_SkipTime <= 0)
        {
            Battle.s_isSetSkipFight = true;
            EndSkip(false);
        }
    }

    //关闭战斗设置面板
    void CloseBs()
    {
        this.BattleSetting.gameObject.SetActive(false);
    }

    void OnClickSetting(GameObject g)
    {
        // Ignored while the comment list has paused time, so the two pauses cannot overwrite each
        // other's saved time scale.
        if (isTuZaoTimeScale)
        {
            return;
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        if (AudioManager.Instance().SoundOn)
            SoundLabel.text = TextIndex.BATTLEUI_1999_0;
        else
            SoundLabel.text = TextIndex.BATTLEUI_2005_0;
        // Must be saved before the timeScale is set to 0 below; RestCurTimeScale writes this value
        // back when the panel is left.
        m_curTimeScale = Time.timeScale;
        BattleSetting.gameObject.SetActive(true);
        // Rewinds and disables the close tween so it cannot play over the opening one, then
        // restarts the open tween.
        if (m_CloseBSTweenScale != null)
        {
            m_CloseBSTweenScale.ResetToBeginning();
            m_CloseBSTweenScale.enabled = false;
        }
        if (m_OpenBSTweenScale != null)
        {
            m_OpenBSTweenScale.enabled = true;
            m_OpenBSTweenScale.ResetToBeginning();
        }

        Time.timeScale = 0;
    }

    void OnClickBox1(GameObject g)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Box buttons differ only in the index stored before the OPENBOX message is sent: 0 for
        // the first and 1 for the second.
        TeamUIData.Instance().m_BoxIndex = 0;
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.OPENBOX);
    }

    void OnClickBox2(GameObject g)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        TeamUIData.Instance().m_BoxIndex = 1;
        TeamUIData.Instance().SendTeamUiMsg(TEAMUIMSG.OPENBOX);
    }

    void OnClickBoxExit(GameObject g)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Leaves toward the team fight screen regardless of the current battle type.
        BattleManager.s_ExitGame = ExitType.TEAMFIGHT;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickGoOn(GameObject g)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Time is restored before the panel closes. When no close tween is assigned, the panel is
        // hidden at once through CloseBs.
        RestCurTimeScale();
        if (m_CloseBSTweenScale != null)
        {
            m_CloseBSTweenScale.enabled = true;
            m_CloseBSTweenScale.ResetToBeginning();
        }
        else
            CloseBs();
    }

    void OnClickGoOut(GameObject g)
    {
        // Replays exit locally without telling the server; every other type sends escape request
        // 355 over HTTP.
        if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
        {
            RestCurTimeScale();
            CloseBs();
            BattleManager.s_ExitGame = ExitType.Record;
        }
        else
        {
            MessageObject message = MessageObject.GetMessageObject();
            message.CmdID = 355;
            battle.C0355_BattleEscapeReqMessage temp = new battle.C0355_BattleEscapeReqMessage();
            message.Obj = temp;
            // battleFlagType encodes the battle type for the server. param is the resource loot
            // event for RES_LOOT, the current level for TBC and CurBattleID for the rest. PVP sets
            // no param, and unlisted types fall back to flag 1.
            if (BattleManager.Instance().m_BattleType == BattleType.PVP)
            {
                temp.battleFlagType = 0;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
            {
                temp.battleFlagType = 3;
                temp.param = ResLootUIData.s_EventID;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 5;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
            {
                temp.battleFlagType = 4;
                temp.param = TbcUIData.Instance().m_CurLevel;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 6;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 7;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 9;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 10;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 8;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 12;
            }
            else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 11;
            } 
            else
            {
                temp.param = ActorDataManager.CurBattleID;
                temp.battleFlagType = 1;
            }


            // Neither restores the time scale nor sets s_ExitGame; RealExitGame does both when
            // called.
            NetManger.Instance().AddHttpMsg(message, NetType.Http_Normal);
        }
    }

    void RealExitGame()
    {
        // Clears flag 16384 on the level data and flag 8 on the infinite trail and glyph raid data
        // before leaving.
        LevelUIData.Instance().ClearFlag(16384, 0);

        InfiniteTrailUIdata.Instance().ClearFlag(8, 0);
        RaidGlyphUIdata.Instance().ClearFlag(8, 0);

        // Restores the time scale saved by OnClickSetting before closing the settings panel,
        // otherwise the game would stay frozen at 0.
        RestCurTimeScale();
        CloseBs();

        if (BattleManager.Instance().m_BattleType == BattleType.PVP)
        {
            BattleManager.s_ExitGame = ExitType.Arena;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
        {
            BattleManager.s_ExitGame = ExitType.Reloot;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
        {
            BattleManager.s_ExitGame = ExitType.Record;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
        {
            BattleManager.s_ExitGame = ExitType.MapBoss;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
        {
            BattleManager.s_ExitGame = ExitType.Tbc;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            // PVP2 is split by s_PvpType: 1 leads to PVP3, 2 to PVP4 and any other value to PVP2.
            // Battle types not listed below fall back to Again.
            if (BattleManager.s_PvpType == 1)
            {
                BattleManager.s_ExitGame = ExitType.PVP3;
            }
            else if (BattleManager.s_PvpType == 2)
            {
                BattleManager.s_ExitGame = ExitType.PVP4;
            }
            else
            {
                BattleManager.s_ExitGame = ExitType.PVP2;
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            BattleManager.s_ExitGame = ExitType.BATTLEFIGHT;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
        {
            BattleManager.s_ExitGame = ExitType.Hero_Trail;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
        {
            BattleManager.s_ExitGame = ExitType.World_Tree;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
        {
            BattleManager.s_ExitGame = ExitType.Raid_Glyph;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
        {
            BattleManager.s_ExitGame = ExitType.Infinite_Trail;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
        {
            BattleManager.s_ExitGame = ExitType.Other_City;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
        {
            BattleManager.s_ExitGame = ExitType.UNION_RAID;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
        {
            BattleManager.s_ExitGame = ExitType.TEAMFIGHT;
        }
        else
        {
            BattleManager.s_ExitGame = ExitType.Again;
        }
    }

    void OnClickChangeSound(GameObject g)
    {
        // Flips the sound setting and relabels with the same two texts that OnClickSetting uses
        // when the panel opens.
        AudioManager.Instance().SoundOn = !AudioManager.Instance().SoundOn;
        if (AudioManager.Instance().SoundOn)
            SoundLabel.text = TextIndex.BATTLEUI_1999_0;
        else
            SoundLabel.text = TextIndex.BATTLEUI_2005_0;
    }

    void RestCurTimeScale()
    {
        // Uses the value captured in OnClickSetting, so calling it before the panel was ever
        // opened applies whatever m_curTimeScale holds by default.
        UtilTools.SetTimeScale(m_curTimeScale);
    }

    void OnClickSpeed(GameObject g)
    {
        // Speed changes are blocked while the comment list holds time at 0.
        if (isTuZaoTimeScale)
        {
            return;
        }
        // Cycles between 1 and 2: from 2 the value becomes 3, which wraps to 1. The number also
        // names the sprite to show.
        Battle.s_FightSpeed++;
        if (Battle.s_FightSpeed > 2)
        {
            Battle.s_FightSpeed = 1;
        }
        m_SpeedValue.spriteName = (Battle.s_FightSpeed).ToString();
        Battle mBattle = BattleManager.Instance().GetCurBattle();
        if (mBattle != null)
        {
            // Refreshes the running battle first, then applies the global speed.
            mBattle.RefreshSpeed();
        }
        Battle.SetBattleSpeed();

        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // The speed hint marker is hidden on the first click only; sOnClickSpeed prevents
        // repeating it.
        if (!sOnClickSpeed)
        {
            sOnClickSpeed = true;
            SpeedQuan.gameObject.SetActive(false);
        }
    }



    void OnClickBExit(GameObject g)
    {
        // Only opens the confirmation panel. Surrender is sent from OnClickCOK, and OnClickCCanel
        // simply hides the panel.
        m_ConfirmationUI.SetActive(true);
        if (m_confirmTween != null)
        {
            m_confirmTween.ResetToBeginning();
            m_confirmTween.enabled = true;
        }
    }

    void OnTuZaoListClose()
    {
        m_TuZaoList.SetActive(false);
        m_TuZaoInput.gameObject.SetActive(false);
    }

    void OnClickShowTuZaoInput(GameObject g)
    {
        // Uses activeInHierarchy, so if a parent is inactive this always takes the SetActive(true)
        // branch.
        if (m_TuZaoInput.gameObject.activeInHierarchy)
        {
            m_TuZaoInput.gameObject.SetActive(false);
        }
        else
        {
            m_TuZaoInput.gameObject.SetActive(true);
        }
    }

    void OnClickDianZan(GameObject g)
    {
        // A like is sent only while m_HasDianZan is false; otherwise a popup message is shown
        // instead.
        if (BattleRecordManager.Instance().m_HasDianZan == false)
        {
            BattleRecordManager.Instance().SendDianZan();
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(TextIndex.TUZAO3, null, 1f);
        }
    }

    void OnTuZaoColor(GameObject g)
    {
        // AddColor advances the chosen comment colour, then both the input text and the clicked
        // button's child "Txt" label take the new colour.
        BattleRecordManager.Instance().AddColor();
       
        m_TuZaoInputText.color = BattleRecordManager.Instance().GetBattleColor();
        g.transform.FindChild("Txt").GetComponent<UILabel>().color = BattleRecordManager.Instance().GetBattleColor();
    }

    void OnTuZaoSend(GameObject g)
    {
        // Null or empty input is not sent.
        if (string.IsNullOrEmpty(m_TuZaoInput.value) == false)
        {
            BattleRecordManager.Instance().m_TuZao = m_TuZaoInput.value;
            BattleRecordManager.Instance().SendVedioText();
        }
        m_TuZaoInput.gameObject.SetActive(false);
        // Toggles the list; when it is open this plays the closing tween and gives back the time
        // scale paused by the list.
        OnClickShowTuZaoList(null);
    }

    void RefreshTuZao()
    {
        // Shares its display logic with OnClickKaiGuan but only reads m_ShowTuZao without changing
        // it.
        if (BattleRecordManager.Instance().m_ShowTuZao)
        {
            m_TuZaoText.color = Color.white;
            m_TuZaoText.applyGradient = true;
            m_KaiGuanTxt.text = TextIndex.TUZAO4;
        }
        else
        {
            m_TuZaoText.color = Color.gray;
            m_TuZaoText.applyGradient = false;
            m_TuZaoPanel.gameObject.SetActive(false);
            m_KaiGuanTxt.text = TextIndex.TUZAO5;
        }
    }

    void OnClickKaiGuan(GameObject g)
    {
        // Flips whether comments are shown. Turning them on also sets flag 131072; turning them
        // off hides m_TuZaoPanel but leaves the flag set.
        BattleRecordManager.Instance().m_ShowTuZao = !BattleRecordManager.Instance().m_ShowTuZao;
        
        if (BattleRecordManager.Instance().m_ShowTuZao)
        {
            BattleUIData.Instance().SetFlag(131072, 1);
            m_TuZaoText.color = Color.white;
            m_TuZaoText.applyGradient = true;
            m_KaiGuanTxt.text = TextIndex.TUZAO4;
        }
        else
        {
            m_TuZaoText.color = Color.gray;
            m_TuZaoText.applyGradient = false;
            m_TuZaoPanel.gameObject.SetActive(false);
            m_KaiGuanTxt.text = TextIndex.TUZAO5;
        }
    }

    void OnClickShowTuZaoList(GameObject g)
    {
        m_TuZaoInput.gameObject.SetActive(false);
        // The like icon turns grey once a like has been given.
        if (BattleRecordManager.Instance().m_HasDianZan)
        {
            m_DianZaiSprite.color = Color.gray;
        }
        else
        {
            m_DianZaiSprite.color = Color.white;
        }
        // Closing only swaps the tweens; time is restored only if this list paused it.
        if (m_TuZaoList.activeInHierarchy)
        {
            m_TuZaoTween1.enabled = false;
            m_TuZaoTween2.enabled = true;
            m_TuZaoTween2.ResetToBeginning();
            if (isTuZaoTimeScale)
            {
                isTuZaoTimeScale = false;
                UtilTools.SetTimeScale(backUpScale);
            }
        }
        else
        {
            m_TuZaoList.SetActive(true);
            m_TuZaoTween1.enabled = true;
            m_TuZaoTween2.enabled = false;
            m_TuZaoTween1.ResetToBeginning();

            // The guard keeps a second open from overwriting backUpScale with 0, which would leave
            // the game frozen on close.
            if (!isTuZaoTimeScale)
            {
                isTuZaoTimeScale = true;
                backUpScale = Time.timeScale;
                UtilTools.SetTimeScale(0);
            }
        }
    }

    void OnClickCOK(GameObject g)
    {
        m_ConfirmationUI.SetActive(false);
        // Surrender is sent through the PVP channel with argument 0.
        PvpBattle.SendPvpMessage(PVP_MSG.RENSHU, 0);
    }

    void OnClickCCanel(GameObject g)
    {
        m_ConfirmationUI.SetActive(false);
    }

    void OnClickWin(GameObject g)
    {
        
    }

    void OnClickCity(GameObject g)
    {
        // While a guide runs, the nested checks let the click through if any one listed guide step
        // matches. The handler returns only when every CheckGuideStep is false.
        if (GuideManager.CheckGuideRuning())// 没结束 战斗都跳不出去
        {
            if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 51))
            {
                if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 85))
                {
                    if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 64))
                    {
                        if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide2, 32))
                        {
                            if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide4, 0))
                            {
                                if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide5, 0))
                                {
                                    if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide6, 0))
                                    {
                                        if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide17, 0))
                                        {
                                            if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide18, 0))
                                            {
                                                if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide9, 0))
                                                {
                                                    if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide7, 0))
                                                    {
                                                        if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide16, 0))
                                                        {
                                                            if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide14, 0))
                                                            {
                                                                if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide15, 0))
                                                                {
                                                                    if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.GUide_NewGuide25, 0))
                                                                        return;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }

        // Reached when guide step checks pass, or when no guide runs and the level gate below is
        // not blocking.
        BattleManager.s_ExitGame = ExitType.City;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnFailFun(GameObject g)
    {
        if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            return;
        }

        BattleManager.s_ExitGame = ExitType.FailFunction;
        // The button's trimmed name must be an integer, and the enum value is one higher. For
        // example, name "2" gives FailFuntion 3.
        int fun = int.Parse(g.name.Trim());
        HeroUIData.Instance().m_fun = (FailFuntion)(fun + 1);
        // The first matching entry sets the hero ID from the same index of m_FailHeroIDs; with no
        // match, m_DefaultID keeps its previous value.
        for (int i = 0; i < BattleUIData.Instance().m_FailFuns.Length; i++)
        {
            if (HeroUIData.Instance().m_fun == BattleUIData.Instance().m_FailFuns[i])
            {
                HeroUIData.Instance().m_DefaultID = BattleUIData.Instance().m_FailHeroIDs[i];
                break;
            }
        }

        //失败时 断开pvp连接
        if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            // Disconnects only when a socket exists and reports a connection.
            SocketManager socket = NetManger.Instance().GetSocketManager();
            if (socket != null && socket.GetConnect())
                socket.Disconnect();
        }

        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickNext(GameObject g)
    {
        // During a guide, Next is allowed only at guide 8, 26 or 10, each at step 0.
        if (GuideManager.CheckGuideRuning())// 没结束 战斗都跳不出去
        {
            if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide8, 0))
            {
                if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide26, 0))
                {
                    if (!GuideManager.sGuideManager.CheckGuideStep(GuideType.Guide_NewGuide10, 0))
                        return;
                }
            }
        }
        else if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }
        BattleManager.s_ExitGame = ExitType.Next;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickFail(GameObject g)
    {
        // Uses nearly the same mapping as RealExitGame but has no fallback. Unlisted battle types
        // keep the previous s_ExitGame, and no flags or time scale are touched.
        if (BattleManager.Instance().m_BattleType == BattleType.PVP)
        {
            BattleManager.s_ExitGame = ExitType.Arena;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RES_LOOT)
        {
            BattleManager.s_ExitGame = ExitType.Reloot;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RECORD)
        {
            BattleManager.s_ExitGame = ExitType.Record;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.MAP_BOSS)
        {
            BattleManager.s_ExitGame = ExitType.MapBoss;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.TBC)
        {
            BattleManager.s_ExitGame = ExitType.Tbc;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.PVP2)
        {
            if (BattleManager.s_PvpType == 1)
            {
                BattleManager.s_ExitGame = ExitType.PVP3;
            }
            else if (BattleManager.s_PvpType == 2)
            {
                BattleManager.s_ExitGame = ExitType.PVP4;
            }
            else
            {
                BattleManager.s_ExitGame = ExitType.PVP2;
            }
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.HERO_TRIAL)
        {
            BattleManager.s_ExitGame = ExitType.Hero_Trail;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.RAID_GLYPH)
        {
            BattleManager.s_ExitGame = ExitType.Raid_Glyph;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.INFINITE_TRAIL)
        {
            BattleManager.s_ExitGame = ExitType.Infinite_Trail;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.WORLD_TREE)
        {
            BattleManager.s_ExitGame = ExitType.World_Tree;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.BATTLEFIGHT)
        {
            BattleManager.s_ExitGame = ExitType.BATTLEFIGHT;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.OTHER_CITY)
        {
            BattleManager.s_ExitGame = ExitType.Other_City;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.UNION_RAID)
        {
            BattleManager.s_ExitGame = ExitType.UNION_RAID;
        }
        else if (BattleManager.Instance().m_BattleType == BattleType.TEAM_FIGHT)
        {
            BattleManager.s_ExitGame = ExitType.TEAMFIGHT;
        }
        HidenWin();
    }

    void OnClickAgain(GameObject g)
    {
		// After the level-improvement feature opens, this button works only once m_WinStep is 9.
		if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
		{
			return;
		}
		
        BattleManager.s_ExitGame = ExitType.Again;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickPvp2Finish(GameObject g)
    {
        if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }
        // Uses the same s_PvpType split as RealExitGame.
        if (BattleManager.s_PvpType == 1)
        {
            BattleManager.s_ExitGame = ExitType.PVP3;
        }
        else if (BattleManager.s_PvpType == 2)
        {
            BattleManager.s_ExitGame = ExitType.PVP4;
        }
        else
        {
            BattleManager.s_ExitGame = ExitType.PVP2;
        }
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickArenaFinish(GameObject g)
    {
        if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }
        BattleManager.s_ExitGame = ExitType.Arena;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        // Also brings the main screen's chat button back.
        MainUI.MainUI_chat_Button.SetActive(true);
         
    }

    void OnClickMapBattleFinish(GameObject g)
    {
        // The empty branch means a running guide skips the m_WinStep gate entirely.
        if (GuideManager.CheckGuideRuning())
        {
        }
        else if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }
        BattleManager.s_ExitGame = ExitType.BATTLEFIGHT;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
    void OnClickTbcFinish(GameObject g)
    {
        if (TaskNewUIData.m_LevelImprovLeveOpen && m_WinStep != 9)// 显示结算界面    那么 就限定只有可以点击返回城市function
        {
            return;
        }
        BattleManager.s_ExitGame = ExitType.Tbc;
        HidenWin();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickArenaBestFinish(GameObject g)
    {
        // Only hides the best-record panel; it sets no exit route.
        m_Best.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickRecordShareFromArena(GameObject g)
    {
        // Share type is 1 for PVP and 2 otherwise. The player's own role name is sent as the first
        // name.
        ChatUIData.Instance.SendVideoShare(ArenaUIData.s_ArenaRecordId, BattleManager.Instance().m_BattleType == BattleType.PVP ? 1 : 2, HeroData.s_heroData.m_RoleName, ArenaUIData.s_ArenaRecordEnemyName);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickRecordShareFromRecord(GameObject g)
    {
        // All share fields come from the replay record stored in ArenaUIData.
        ChatUIData.Instance.SendVideoShare(ArenaUIData.Instance().m_RecordID, ArenaUIData.Instance().m_RecordType, ArenaUIData.Instance().m_RecordAttackPlayer.name, ArenaUIData.Instance().m_RecordDefencePlayer.name);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void CloseDetail()
    {
        m_DetailPanel.SetActive(false);
    }

    void OnClickDetailBlack(GameObject g)
    {
        // Falls back to closing the detail panel at once when no close tween is assigned.
        if (m_CloseDTweenScale != null)
        {
            m_CloseDTweenScale.enabled = true;
            m_CloseDTweenScale.ResetToBeginning();
        }
        else
            CloseDetail();
    }

    void OnClickShareOk(GameObject g)
    {
        m_SharePanel.gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickDetail(GameObject g)
    {
        ShowDetail();
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
}
