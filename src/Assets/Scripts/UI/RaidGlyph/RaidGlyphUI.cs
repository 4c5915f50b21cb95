/*
 * Drives the raid glyph battle panel. Awake finds and caches the labels, sprites and buttons under
 * the prefab and hooks up click handlers. Update then polls bit flags on the RaidGlyphUIdata
 * singleton each frame and redraws or hides the panel when they are set. All battle state is
 * static in RaidGlyphUIdata: the layer table, the server's list of open battles, the remaining
 * tries and the selected battle, which the level icons change when clicked. RefreshRaidGlyphBattle
 * draws the layer rows and battle icons, and RefreshBattleInfo then fills the detail area for
 * s_SelectBattle; fight and sweep clicks recheck the open, tries, star and glyph-count rules
 * before acting.
 */
using System.Collections.Generic;
using UnityEngine;

public class RaidGlyphUI : MonoBehaviour
{
    /// <summary>
    /// Its UIPanel alpha is set back to 1 whenever flag 4 triggers a full refresh, and it is handed
    /// to LevelUI when entering the lineup.
    /// </summary>
    GameObject m_Panel;
    /// <summary>
    /// Shown by flag 32 and hidden by flag 64 in Update.
    /// </summary>
    GameObject m_Cover;
    public GameObject m_MainContens;

    public GameObject m_BattleInfo;
    public GameObject m_BattleInfoSweep;
    public GameObject m_BattleInfoFight;
    public GameObject m_BattleInfoClose;
    public UILabel m_BattleInfoName;
    public UILabel m_BattleInfoTip;//未开启的后置关卡提示
    public UILabel m_BattleInfoTip1;//可提前扫荡但没达三星时的提示
    public UILabel m_BattleInfoSweepNum;
    public UILabel m_BattleInfoLeftTime;
    public UISprite m_BattleInfoBossIcon;
    public UISprite m_BattleInfoBossBg;
    public UILabel m_BattleInfoBossLvl;
    public GameObject m_BattleinfoBossStar;

    public GameObject m_Help;
    /// <summary>
    /// These item arrays are parallel, one entry per child of ItemInfo/ItemIcon, and Awake sizes
    /// them from that child count.
    /// </summary>
    public UISprite[] m_BattleInfoItemQualtiys;
    public UISprite[] m_BattleInfoItemIcons;
    public UISprite[] m_BattleInfoItemGlyphs;
    public UILabel[] m_BattleInfoItemNames;
    public GameObject[] m_BattleInfoItemChips;
    /// <summary>
    /// Three star slots, lit from index 0 up to the selected battle's star count.
    /// </summary>
    public GameObject[] m_BattleInfoStars = new GameObject[3];

    public UIPanel m_BattleInfoLevelPanel;
    /// <summary>
    /// Per-battle lists, flattened across all layer rows in hierarchy order. Index k is the k-th
    /// battle slot overall, which RefreshRaidGlyphBattle matches to the k-th battle in
    /// s_LayerBattles.
    /// </summary>
    public List<UISprite> m_BattleInfoLevelIcon = new List<UISprite>();
    public List<UIPanel> m_BattleInfoLevelGrayPanel = new List<UIPanel>();
    public List<GameObject> m_BattleInfoLevelSelect = new List<GameObject>();
    /// <summary>
    /// Per-layer lists, one entry per row under Level/Table, indexed like s_LayerBattles.
    /// </summary>
    public List<UILabel> m_BattleInfoLevelName = new List<UILabel>();
    public List<GameObject> m_BattleInfoLevelLock = new List<GameObject>();
    public List<GameObject> m_BattleInfoLevelNormal = new List<GameObject>();
    public List<GameObject> m_BattleInfoLevelChoose = new List<GameObject>();

    void Awake()
    {
        Transform tran = this.transform;
        // Every lookup below expects these exact child paths in the prefab; if a node is renamed,
        // FindChild returns null and Awake throws on the next member access.
        m_Panel = base.transform.FindChild("Panel").gameObject;
        m_Cover = base.transform.FindChild("Cover").gameObject;
        m_MainContens = tran.FindChild("Panel/CenterOffset/MainContents").gameObject;

        m_BattleInfo = m_MainContens.transform.FindChild("Battle").gameObject;
        m_BattleInfoFight = m_BattleInfo.transform.FindChild("Attack").gameObject;
        m_BattleInfoSweep = m_BattleInfo.transform.FindChild("Sweep").gameObject;
        m_BattleInfoClose = m_BattleInfo.transform.FindChild("Cancle/Cancle").gameObject;
        m_Help = m_BattleInfo.transform.FindChild("Help").gameObject;
        // Buttons are wired once here. The handlers read the selected battle at click time, so
        // they need no rebinding when the selection changes.
        UIEventListener.Get(m_BattleInfoFight).onClick = OnBattleInfoEnterFight;
        UIEventListener.Get(m_BattleInfoSweep).onClick = OnBattleInfoSweep;
        UIEventListener.Get(m_Help).onClick = OnHelp;
        UIEventListener.Get(m_BattleInfoClose).onClick = OnBattleInfoClose;
        m_BattleInfoName = m_BattleInfo.transform.FindChild("Name").GetComponent<UILabel>();
        m_BattleInfoTip = m_BattleInfo.transform.FindChild("Tip").GetComponent<UILabel>();
        m_BattleInfoTip1 = m_BattleInfo.transform.FindChild("Tip1").GetComponent<UILabel>();
        m_BattleInfoSweepNum = m_BattleInfo.transform.FindChild("SweepNum").GetComponent<UILabel>();
        m_BattleInfoLeftTime = m_BattleInfo.transform.FindChild("LeftTime").GetComponent<UILabel>();
        m_BattleInfoStars[0] = m_BattleInfo.transform.FindChild("Star/0/Star").gameObject;
        m_BattleInfoStars[1] = m_BattleInfo.transform.FindChild("Star/1/Star").gameObject;
        m_BattleInfoStars[2] = m_BattleInfo.transform.FindChild("Star/2/Star").gameObject;
        m_BattleInfoBossIcon = m_BattleInfo.transform.FindChild("Boss").GetComponent<UISprite>();
        m_BattleInfoBossBg = m_BattleInfoBossIcon.transform.FindChild("Bg").GetComponent<UISprite>();
        m_BattleInfoBossLvl = m_BattleInfoBossIcon.transform.FindChild("Lvl").GetComponent<UILabel>();
        m_BattleinfoBossStar = m_BattleInfoBossIcon.transform.FindChild("Star").gameObject;


        Transform trans;
        int index = 0;

        trans = m_BattleInfo.transform.FindChild("ItemInfo/ItemIcon");
        // The slot count comes from the prefab, so the number of drops shown is capped by how many
        // item children exist, not by the battle data.
        int childCount = trans.childCount;
        m_BattleInfoItemQualtiys = new UISprite[childCount];
        m_BattleInfoItemIcons = new UISprite[childCount];
        m_BattleInfoItemGlyphs = new UISprite[childCount];
        m_BattleInfoItemNames = new UILabel[childCount];
        this.m_BattleInfoItemChips = new GameObject[childCount];
        index = 0;

        foreach (Transform t in trans)
        {
            m_BattleInfoItemQualtiys[index] = t.GetComponent<UISprite>();
            // Each item child's name must parse as an integer, because OnClickGoodsItemDetail uses
            // it as the slot position.
            UIEventListener.Get(t.gameObject).onClick = OnClickGoodsItemDetail;
            m_BattleInfoItemIcons[index] = t.FindChild("ItemFrame").GetComponent<UISprite>();
            m_BattleInfoItemGlyphs[index] = t.FindChild("ItemFrame/Sprite").GetComponent<UISprite>();
            m_BattleInfoItemNames[index] = t.FindChild("Name").GetComponent<UILabel>();
            m_BattleInfoItemChips[index] = t.FindChild("Chip").gameObject;
            ++index;
        }

        m_BattleInfoLevelPanel = this.m_BattleInfo.transform.FindChild("Level").GetComponent<UIPanel>();
        {
            // Each row under Table is one layer, holding its own Level label, Lock, Normal and
            // Select nodes plus an inner Table of battle slots.
            Transform tranTable = this.m_BattleInfoLevelPanel.transform.FindChild("Table");
            foreach (Transform t in tranTable)
            {
                UILabel label = t.FindChild("Level").GetComponent<UILabel>();
                this.m_BattleInfoLevelName.Add(label);
                GameObject lockObj = t.FindChild("Lock").gameObject;
                this.m_BattleInfoLevelLock.Add(lockObj);
                GameObject normalObj = t.FindChild("Normal").gameObject;
                this.m_BattleInfoLevelNormal.Add(normalObj);
                GameObject chooseObj = t.FindChild("Select").gameObject;
                this.m_BattleInfoLevelChoose.Add(chooseObj);

                Transform tranTable2 = t.FindChild("Table");
                foreach (Transform t2 in tranTable2)
                {
                    UIPanel panel = t2.GetComponent<UIPanel>();
                    // Battle slots of all rows go into the same flat lists, so a row with three
                    // slots followed by one with two yields indices 0-2 and 3-4.
                    this.m_BattleInfoLevelGrayPanel.Add(panel);
                    UISprite sprite = panel.transform.Find("Icon").GetComponent<UISprite>();
                    // The icon is the clickable node; RefreshRaidGlyphBattle renames it to the
                    // battle id, which OnBattleInfoLevelSelect parses back.
                    UIEventListener.Get(sprite.gameObject).onClick = this.OnBattleInfoLevelSelect;
                    UISprite bg = t2.FindChild("Bg").GetComponent<UISprite>();
                    GameObject select = t2.FindChild("Select").gameObject;
                    this.m_BattleInfoLevelIcon.Add(sprite);
                    this.m_BattleInfoLevelSelect.Add(select);
                }
            }
        }
    }

    /// <summary>
    /// Callback for the glyph-full confirmation raised by OnBattleInfoEnterFight. Button id 0
    /// continues into the lineup anyway, and any other id does nothing. It removes itself from
    /// clickEvent whatever the answer, so one dialog gives one call and the next check can
    /// subscribe again without stacking handlers.
    /// </summary>
    public void HandleGlyphFullMessage(int id)
    {
        switch (id)
        {
            case 0:
                {
                    LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromRaidGlyph(m_Panel);
                }
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleGlyphFullMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Runs the checks in order and stops at the first failure. A closed battle shows the Tip
    /// label's text, zero tries shows a fixed text, and 200 or more glyphs asks for confirmation
    /// through HandleGlyphFullMessage. Only when all checks pass does it open the lineup; with no
    /// battle selected nothing happens.
    /// </summary>
    void OnBattleInfoEnterFight(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (RaidGlyphUIdata.s_SelectBattle != null)
        {
            if (!RaidGlyphUIdata.IsBattleOpen(RaidGlyphUIdata.s_SelectBattle.id))
            {
                // Reuses the text already shown in the Tip label as the popup message.
                PopMsgData.Instance().ShowPopMsg(m_BattleInfoTip.text, this.gameObject, 1);
                return;
            }

            if (RaidGlyphUIdata.s_LeftTime == 0)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.MAPMONSTERUI_481_0, this.gameObject, 1);
                return;
            }

            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                // Subscribing right before Show lets the handler receive this dialog's answer; the
                // handler unsubscribes itself.
                ConfirmationUI.sConfirmationUI.clickEvent += HandleGlyphFullMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.LEVELUI_3541_0);
                return;
            }


            LevelUIData.Instance().s_LevelUI.OnClickEnterLineUpFromRaidGlyph(m_Panel);
        }
    }

    /// <summary>
    /// Sweep counterpart of HandleGlyphFullMessage: id 0 sends the same sweep request as
    /// OnBattleInfoSweep for the selected battle, then the handler detaches itself.
    /// </summary>
    public void HandleGlyphFullSweepMessage(int id)
    {
        switch (id)
        {
            case 0:
                {
                    MessageSendManager.Instance().SendProto353(RaidGlyphUIdata.s_SelectBattle.id, 1, 9);
                }
                break;
            default:
                break;
        }
        ConfirmationUI.sConfirmationUI.clickEvent -= HandleGlyphFullSweepMessage;
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Same checks as fighting plus a three-star requirement: open, tries left, star equal to 3
    /// (else the Tip1 text pops up), glyph count below 200 or confirmed, then the request is sent
    /// directly. Each failure shows its own message and returns, so the order decides which message
    /// appears.
    /// </summary>
    void OnBattleInfoSweep(GameObject pObj)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        if (RaidGlyphUIdata.s_SelectBattle != null)
        {
            if (!RaidGlyphUIdata.IsBattleOpen(RaidGlyphUIdata.s_SelectBattle.id))
            {
                PopMsgData.Instance().ShowPopMsg(m_BattleInfoTip.text, this.gameObject, 1);
                return;
            }

            if (RaidGlyphUIdata.s_LeftTime == 0)
            {
                PopMsgData.Instance().ShowPopMsg(TextIndex.CAMPAIGNDETAILUI_308_0, this.gameObject, 1);
                return;
            }


            // A battle at 0, 1 or 2 stars cannot be swept. RefreshBattleInfo grays the sweep
            // button in this case, but the click still arrives here and is stopped.
            if (RaidGlyphUIdata.s_SelectBattle.star < 3)
            {
                PopMsgData.Instance().ShowPopMsg(m_BattleInfoTip1.text, this.gameObject, 1);
                return;
            }
            if (RaltavioGlobal.GetSingleton().GetGlyphsAll().Count >= 200)
            {
                ConfirmationUI.sConfirmationUI.clickEvent += HandleGlyphFullSweepMessage;
                ConfirmationUI.sConfirmationUI.Show(ConfirmationType.OK_And_Canel, TextIndex.CAMPAIGNDETAILUI_143_0);
                return;
            }

            MessageSendManager.Instance().SendProto353(RaidGlyphUIdata.s_SelectBattle.id, 1, 9);
        }
    }

    /// <summary>
    /// Resets MainContents to scale 0.1 with its TweenScale enabled at factor 0 before hiding, so
    /// the scale tween starts from its beginning when the panel shows again. It then deactivates
    /// the whole UI root and sets flag 1 on LevelUIData.
    /// </summary>
    void OnBattleInfoClose(GameObject pObj)
    {
        m_MainContens.transform.localScale = Vector3.one * 0.1f;
        m_MainContens.GetComponent<TweenScale>().enabled = true;
        m_MainContens.GetComponent<TweenScale>().tweenFactor = 0f;

        base.transform.gameObject.SetActive(false);
        //触发事件
        LevelUIData.Instance().SetFlag(1, 1);

        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    void OnClickGoodsItemDetail(GameObject pObj)
    {
        // The clicked slot's name is its position among shown drops, counting only positive goods
        // ids.
        int index = int.Parse(pObj.name);

        int goodsId = -1;
        int myindex = 0;
        // Maps slot position to goods id by skipping zero and negative entries, as
        // RefreshBattleInfo does when filling slots. Example: showGoodsIds {0, 101, 0, 205} and
        // slot "1" give 101 position 0 and 205 position 1, so goodsId is 205. If no entry matches,
        // goodsId stays -1 and is passed on as is.
        for (int i = 0; i < RaidGlyphUIdata.s_SelectBattle.showGoodsIds.Length; ++i)
        {
            if (RaidGlyphUIdata.s_SelectBattle.showGoodsIds[i] > 0)
            {
                if (myindex == index)
                {
                    goodsId = RaidGlyphUIdata.s_SelectBattle.showGoodsIds[i];
                    break;
                }
                ++myindex;
            }
        }
        UIManager.Instance().ShowGoodsInfo(goodsId);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// The icon's name holds the battle id written by RefreshRaidGlyphBattle. If any battle in that
    /// layer is open, the clicked battle becomes the selection, even when it is closed itself.
    /// Otherwise a popup shows the layer's required level. Flag 16 is set either way, so the next
    /// Update redraws the detail area.
    /// </summary>
    void OnBattleInfoLevelSelect(GameObject pObj)
    {
        int battleID = int.Parse(pObj.name);
        if (RaidGlyphUIdata.IsLayerOpen(battleID))
        {
            RaidGlyphUIdata.s_SelectBattle = DataManager.GetBattleInfo(battleID);
        }
        else
        {
            int layerID = RaidGlyphUIdata.GetLayerIDFromBattle(battleID);
            RaidGlyphBattleInfo layerInfo = RaidGlyphUIdata.s_LayerBattles[layerID];
            if (layerInfo != null)
            {
                // The [x] placeholder in the hint template takes the layer's required level, e.g.
                // Level 30 puts 30 in its place.
                string hintStr = TextIndex.DAILY_TASK_OPEN.Replace("[x]", layerInfo.Level.ToString());
                PopMsgData.Instance().ShowPopMsg(hintStr, this.gameObject, 1);
            }
        }
        RaidGlyphUIdata.Instance().SetFlag(16, 0);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

    /// <summary>
    /// Polls one-shot flags on the RaidGlyphUIdata singleton, clearing each when handled so its
    /// action runs once per set. The flags are checked in a fixed order within a frame, so a frame
    /// with both 2 and 4 set hides the UI and still refreshes it.
    /// </summary>
    void Update()
    {
        // Flag 8 leaves the level scene, closes the level and main UIs and switches the game state
        // to loading a battle. The flag is cleared first, so this runs once even though the state
        // change follows.
        if (RaidGlyphUIdata.Instance().CheckFlag(8, 0))
        {
            RaidGlyphUIdata.Instance().ClearFlag(8, 0);
            // 退出战场景
            LevelUIData.Instance().s_LevelUI.ExitLevelScence();

            // 进入战斗
            UIManager.Instance().CloseUI(GAMEUI.UI_LEVEL, false, false);
            UIManager.Instance().CloseUI(GAMEUI.UI_MAIN, false);
            GameStateManager.Instance().SetState(GAMESTATE.LOADING, (int)LoadingType.EBATTLE);
            LevelUIData.Instance().SetFlag(8192, 1);
        }

        if (RaidGlyphUIdata.Instance().CheckFlag(2, 0))
        {
            this.transform.gameObject.SetActive(false);
            RaidGlyphUIdata.Instance().ClearFlag(2, 0);
        }
        if (RaidGlyphUIdata.Instance().CheckFlag(4, 0))
        {
            // On a full refresh the layer rows go first, because RefreshRaidGlyphBattle may pick a
            // new s_SelectBattle and renames the icons that RefreshBattleInfo matches against the
            // selection.
            m_Panel.GetComponent<UIPanel>().alpha = 1f;
            RaidGlyphUIdata.Instance().ClearFlag(4, 0);
            this.RefreshRaidGlyphBattle();
            this.RefreshBattleInfo();
        }
        // Flag 16, set by a level icon click, redraws only the detail area, since the layer rows
        // have not changed.
        if (RaidGlyphUIdata.Instance().CheckFlag(16, 0))
        {
            RaidGlyphUIdata.Instance().ClearFlag(16, 0);
            this.RefreshBattleInfo();
        }

        if (RaidGlyphUIdata.Instance().CheckFlag(32, 0))
        {
            RaidGlyphUIdata.Instance().ClearFlag(32, 0);
            m_Cover.SetActive(true);
        }
        if (RaidGlyphUIdata.Instance().CheckFlag(64, 0))
        {
            RaidGlyphUIdata.Instance().ClearFlag(64, 0);
            m_Cover.SetActive(false);
        }
    }

    //限时挖宝
    private void RefreshRaidGlyphBattle()
    {
        // Counts battle slots across all layers. It must advance once per battle, with or without
        // a boss NPC, to stay aligned with the flat icon lists built in Awake. Example: layers
        // with 3 and 2 battles use slots 0-4, and the second layer starts at 3.
        int battleIndex = 0;
        for (int i = 0; i < RaidGlyphUIdata.s_LayerBattles.Count; ++i)
        {
            RaidGlyphBattleInfo layerInfo = RaidGlyphUIdata.s_LayerBattles[i];
            // A layer whose Level exceeds the hero's level shows its Lock node with the limit text
            // and hides its name; otherwise it is the reverse.
            if (layerInfo.Level > HeroData.s_heroData.m_Level)
            {
                this.m_BattleInfoLevelLock[i].SetActive(true);
                var label = this.m_BattleInfoLevelLock[i].transform.FindChild("Lock").GetComponent<UILabel>();
                // Every "x" in the template is replaced by the level number.
                label.text = TextIndex.RAIDGLYPH_LEVEL_LIMIT.Replace("x", layerInfo.Level.ToString());

                this.m_BattleInfoLevelName[i].gameObject.SetActive(false);
            }
            else
            {
                this.m_BattleInfoLevelLock[i].SetActive(false);
                this.m_BattleInfoLevelName[i].gameObject.SetActive(true);
            }
            // Layer highlights are cleared here; RefreshBattleInfo turns on the one for the
            // selected battle.
            this.m_BattleInfoLevelChoose[i].SetActive(false);
            this.m_BattleInfoLevelName[i].text = layerInfo.Name;

            for (int j = 0; j < layerInfo.Battles.Count; ++j)
            {
                // Bosses[j] is the boss of Battles[j]; the two lists are filled in pairs.
                NpcData npcInfo = NpcDataManager.Instance().GetNpcData(layerInfo.Bosses[j]);
                // While s_ResetSelectBattle is true, each full refresh selects the first battle of
                // the first layer, which is slot 0.
                if (RaidGlyphUIdata.s_ResetSelectBattle && battleIndex == 0)
                {
                    battle_info battleInfo = DataManager.GetBattleInfo(layerInfo.Battles[j]);
                    RaidGlyphUIdata.s_SelectBattle = battleInfo;
                }
                if (npcInfo != null)
                {
                    // The icon name becomes the battle id, which OnBattleInfoLevelSelect reads
                    // back and RefreshBattleInfo compares. Icons whose boss NPC is not found keep
                    // their previous name and sprite.
                    this.m_BattleInfoLevelIcon[battleIndex].name = layerInfo.Battles[j].ToString();
                    this.m_BattleInfoLevelIcon[battleIndex].spriteName = npcInfo.m_Icon.ToString();

                    if (RaidGlyphUIdata.IsBattleOpen(layerInfo.Battles[j]))
                    {
                        this.m_BattleInfoLevelGrayPanel[battleIndex].clipping = UIDrawCall.Clipping.None;

                    }
                    else
                    {
                        // Closed battles are drawn gray through the slot panel's clipping mode
                        // rather than with a separate sprite.
                        this.m_BattleInfoLevelGrayPanel[battleIndex].clipping = UIDrawCall.Clipping.GrayLightColor;

                    }
                }
                ++battleIndex;
            }
        }
    }

    /// <summary>
    /// Last sweep count written to the label. Starting at -1 makes the first refresh write any
    /// non-negative count, and later refreshes skip the label when the count is unchanged.
    /// </summary>
    public int PreSaoDangCount = -1;

    /// <summary>
    /// Fills the detail area for s_SelectBattle: name and stars, drop slots, boss portrait, and
    /// layer and battle highlights. It then sets the sweep count, button sprites, tip labels and
    /// tries text. Those last parts run even with no selection, which falls into the closed-battle
    /// button state.
    /// </summary>
    private void RefreshBattleInfo()
    {
        int i;
        if (RaidGlyphUIdata.s_SelectBattle != null)
        {
            // 设置副本信息
            this.m_BattleInfoName.text = RaidGlyphUIdata.s_SelectBattle.name;
            // Stars are cleared and then lit from 0, so a star value of 2 lights slots 0 and 1.
            this.m_BattleInfoStars[0].SetActive(false);
            this.m_BattleInfoStars[1].SetActive(false);
            this.m_BattleInfoStars[2].SetActive(false);
            for (i = 0; i < RaidGlyphUIdata.s_SelectBattle.star; i++)
            {
                this.m_BattleInfoStars[i].SetActive(true);
            }

            // 设置掉落物品
            int index = 0;
            // Drop slots are filled in order with each positive goods id that has a goods entry,
            // stopping once every slot is used.
            for (i = 0; i < RaidGlyphUIdata.s_SelectBattle.showGoodsIds.Length; ++i)
            {
                if (RaidGlyphUIdata.s_SelectBattle.showGoodsIds[i] > 0)
                {
                    goods_base goods_info = (goods_base)DataManager.s_goods[RaidGlyphUIdata.s_SelectBattle.showGoodsIds[i]];
                    if (goods_info != null)
                    {
                        this.m_BattleInfoItemQualtiys[index].gameObject.SetActive(true);
                        this.m_BattleInfoItemIcons[index].spriteName = goods_info.imageId.ToString();
                        this.m_BattleInfoItemQualtiys[index].spriteName = UtilTools.GetItemBGByQulity(goods_info.qualityType, goods_info.goodsType);
                        this.m_BattleInfoItemNames[index].text = goods_info.name;
                        this.m_BattleInfoItemNames[index].color = UtilTools.GetGoodsQualityColor(goods_info.qualityType - 1);

                        // Glyph goods draw a quality background rotated by their holeId, with the
                        // glyph icon in a separate sprite. Other goods use the plain icon at 60x60
                        // with no rotation and hide the glyph sprite.
                        if (goods_info.goodsType == goods_type.goods_type_glyph)
                        {
                            int holeId = ((goods_glyphs)goods_info).holeId;
                            // Rotation steps 60 degrees per holeId and stays within about ±180.
                            // Example: holeId 2 gives -120, and holeId 5 gives 60 * (6 - 5) = 60,
                            // the same angle as -300.
                            if (holeId < 4)
                            {
                                this.m_BattleInfoItemIcons[index].transform.localEulerAngles = new Vector3(0,0, 
                                                -60 * holeId);
                            }
                            else
                            {
                                this.m_BattleInfoItemIcons[index].transform.localEulerAngles = new Vector3(0, 0, 
                                    60 * (6 - holeId));
                            }
                            this.m_BattleInfoItemIcons[index].spriteName = UtilTools.GetGlyphSpriteByQualityType(goods_info.qualityType);//纹章背景底版
                            this.m_BattleInfoItemIcons[index].width = 48;
                            this.m_BattleInfoItemIcons[index].height = 58;

                            this.m_BattleInfoItemGlyphs[index].gameObject.SetActive(true);
                            this.m_BattleInfoItemGlyphs[index].spriteName = "Glyph" + goods_info.imageId.ToString();//纹章icon
                        }
                        else
                        {
                            this.m_BattleInfoItemGlyphs[index].gameObject.SetActive(false);
                            this.m_BattleInfoItemIcons[index].transform.localEulerAngles = Vector3.zero;
                            this.m_BattleInfoItemIcons[index].width = 60;
                            this.m_BattleInfoItemIcons[index].height = 60;
                        }

                        ++index;
                        if (index >= m_BattleInfoItemQualtiys.Length)
                            break;
                    }
                }
            }
            // Slots past the last filled one are hidden, e.g. 5 slots and 3 valid drops hide slots
            // 3 and 4.
            for (i = index; i < m_BattleInfoItemQualtiys.Length; i++)
            {
                this.m_BattleInfoItemQualtiys[i].gameObject.SetActive(false);
            }

            // Battles[j] and Bosses[j] pair up, so the boss is found by locating the selected id
            // within its layer's Battles.
            int layerIndex = RaidGlyphUIdata.GetLayerIDFromBattle(RaidGlyphUIdata.s_SelectBattle.id);

            for (int j = 0; j < RaidGlyphUIdata.s_LayerBattles[layerIndex].Battles.Count; ++j)
            {
                if (RaidGlyphUIdata.s_LayerBattles[layerIndex].Battles[j] == RaidGlyphUIdata.s_SelectBattle.id)
                {
                    NpcData npcInfo = NpcDataManager.Instance().GetNpcData(RaidGlyphUIdata.s_LayerBattles[layerIndex].Bosses[j]);

                    this.m_BattleInfoBossIcon.spriteName = npcInfo.m_Icon.ToString();
                    this.m_BattleInfoBossBg.spriteName = UtilTools.GetHeadBGByQulity(npcInfo.m_Qulity);
                    this.m_BattleInfoBossLvl.text = npcInfo.m_Level.ToString();
                    UtilTools.ResizeHeroStarNew(this.m_BattleinfoBossStar, (int)npcInfo.m_Star);
                }
            }

            for (int j = 0; j < this.m_BattleInfoLevelChoose.Count; ++j)
            {
                this.m_BattleInfoLevelChoose[j].SetActive(false);
            }
            for (int j = 0; j < this.m_BattleInfoLevelName.Count; ++j)
            {
                // All layer names turn gray first, and the loop below then recolors the selected
                // battle's row, so this order must hold.
                this.m_BattleInfoLevelName[j].color = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f);
            }
            for (int j = 0; j < this.m_BattleInfoLevelIcon.Count; ++j)
            {
                if (this.m_BattleInfoLevelIcon[j].name == RaidGlyphUIdata.s_SelectBattle.id.ToString())
                {
                    this.m_BattleInfoLevelSelect[j].SetActive(true);
                    // Three parents up from the battle slot's Select node (slot, inner Table, row)
                    // is the layer row, whose own Select node and Level label mark the selected
                    // layer.
                    this.m_BattleInfoLevelSelect[j].transform.parent.parent.parent.FindChild("Select").gameObject.SetActive(true);
                    this.m_BattleInfoLevelSelect[j].transform.parent.parent.parent.FindChild("Level").GetComponent<UILabel>().color = new Color(2.0f / 255.0f, 224.0f / 255.0f, 255.0f / 255.0f);
                }
                else
                {
                    this.m_BattleInfoLevelSelect[j].SetActive(false);
                }
            }
        }
        // 设置剩余次数

        int v = ((goods_base)DataManager.s_goods[8000]).countNumber;

        if (v != PreSaoDangCount)
        {
            PreSaoDangCount = v;
            this.m_BattleInfoSweepNum.text = v.ToString();
        }
        // 设置扫荡按钮状态
        if (RaidGlyphUIdata.s_SelectBattle != null && RaidGlyphUIdata.IsBattleOpen(RaidGlyphUIdata.s_SelectBattle.id))
        {
            if (RaidGlyphUIdata.s_SelectBattle.star == 3)
            {
                this.m_BattleInfoSweepNum.gameObject.SetActive(true);
                this.m_BattleInfoTip.gameObject.SetActive(false);
                this.m_BattleInfoTip1.gameObject.SetActive(false);
                this.m_BattleInfoSweep.GetComponent<UISprite>().spriteName = "BuleButton";
                this.m_BattleInfoFight.GetComponent<UISprite>().spriteName = "BuleButton";
            }
            else
            {
                this.m_BattleInfoSweepNum.gameObject.SetActive(false);
                this.m_BattleInfoTip.gameObject.SetActive(false);
                this.m_BattleInfoTip1.gameObject.SetActive(true);
                this.m_BattleInfoSweep.GetComponent<UISprite>().spriteName = "button_hui";
                this.m_BattleInfoFight.GetComponent<UISprite>().spriteName = "BuleButton";
            }
        }
        else
        {
            this.m_BattleInfoSweepNum.gameObject.SetActive(false);
            this.m_BattleInfoTip.gameObject.SetActive(true);
            this.m_BattleInfoTip1.gameObject.SetActive(false);
            this.m_BattleInfoSweep.GetComponent<UISprite>().spriteName = "button_hui";
            this.m_BattleInfoFight.GetComponent<UISprite>().spriteName = "button_hui";
        }

        // 挖探次数
        this.m_BattleInfoLeftTime.text = RaidGlyphUIdata.s_LeftTime.ToString() + "/" + RaidGlyphUIdata.s_MaxTime.ToString();
    }

    void OnHelp(GameObject pObj)
    {
        UIManager.Instance().ShowHelpUI(EHelpType.MBDK);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }
}
