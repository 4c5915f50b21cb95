/*
 * Shows the results of a multi-raid sweep as a list of rows that appear one after another,
 * followed by a summary of extra items. RefreshSweepInfo copies a server reply into per-raid item
 * lists plus a total per item id, then requests one row prefab for each raid that has no row yet.
 * NotifyCampaignSweepItemLoad attaches each loaded row and counts it through the static
 * SweepCmapaignItem.index. Once that count covers every raid, SweepCampaign.Update fills the rows
 * and starts row 0. Each row's SweepCampaignItemMove then fades in, optionally scrolls the panel,
 * and enables the next row, until the last one shows ExpItem and sets m_bSweepBack.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Pops an item in. On the first Update after enabling, the scale jumps from 0.01 to nearly 3, then
/// shrinks linearly to 1 over MaxScaleTime; for example, 0.1 s into 0.2 s gives a scale of 2.
/// </summary>
public class SweepCampaignItemScale : MonoBehaviour
{
    public float MaxScaleTime = 0.2f;
    public float CurScaleTime = 0.0f;
    void OnEnable()
    {
        CurScaleTime = 0.0f;
        transform.localScale = Vector3.one * 0.01f;
    }
    void Update()
    {
        if (CurScaleTime < MaxScaleTime) 
        {
            CurScaleTime += Time.deltaTime;
            if (CurScaleTime >= MaxScaleTime) 
            {
                CurScaleTime = MaxScaleTime;
            }
            transform.localScale = Vector3.one * Mathf.Lerp(3.0f, 1.0f, CurScaleTime / MaxScaleTime);
        }
    }
}
/// <summary>
/// Drives the reveal of one result row and hands off to the next row by activating it, which
/// restarts that row's own timers in its OnEnable.
/// </summary>
public class SweepCampaignItemMove : MonoBehaviour
{
    public SweepCampaign SweepCampaignObj = null;
    public float MaxMoveTime = 0.25f;
    public float CurMoveTime = 0.0f;
    public float MaxShowTime = 0.5f;
    public float CurShowTime = 0.0f;
    public float MaxAlphaTime = 0.25f;
    public float CurAlphaTime = 0.0f;

    /// <summary>
    /// This is overwritten every frame from moveOffset by index, so any value set in the inspector
    /// does not last.
    /// </summary>
    public float Offset = 360.0f;
    private Transform pPanel = null;

    private Vector3 OriPos = Vector3.zero;
    private Vector2 OriClip = Vector2.zero;

    /// <summary>
    /// The row's position in the sweep, set when the row is created. It picks both the scroll
    /// offset and the next row to enable.
    /// </summary>
    public int index = -1;

    /// <summary>
    /// Scroll amount per row index, in panel units. A zero entry means the row does not scroll and
    /// the next row appears right after the show delay. OnSweepEnd sums the first entries to jump
    /// straight to the final scroll.
    /// </summary>
    public static int[] moveOffset = { 0,40,130,130,130,130,130,130,130,130,130,130,130,130,130
    ,130,130,130,130,130,130
    ,130,130,130,130,130,130
    ,130,130,130,130,130,130
    ,130,130,130,130,130,130
    ,130,130,130,130,130,130
    ,130,130,130,130,130,130};


    void OnEnable()
    {
        if (null == pPanel)
        {
            // The row's grandparent is taken as the scrolling panel whose position and clip offset
            // are animated.
            pPanel = transform.parent.parent;
        }
        // These are captured on every enable, so each row scrolls on from wherever the previous
        // row left the panel rather than from the top.
        OriPos = pPanel.transform.localPosition;
        OriClip = pPanel.GetComponent<UIPanel>().clipOffset;
        transform.parent.GetComponent<UITable>().repositionNow = true;

        CurShowTime = 0.0f;
        CurAlphaTime = 0.0f;
        CurMoveTime = MaxMoveTime;//偏移事件只触发一次

        // The row starts invisible, and Update fades it in over MaxAlphaTime.
        transform.GetComponent<UIWidget>().alpha = 0;
    }

    void Update() 
    {
		Offset = moveOffset [index];
        if (CurAlphaTime < MaxAlphaTime) 
        {
            CurAlphaTime += Time.deltaTime;
            if (CurAlphaTime >= MaxAlphaTime)
            {
                CurAlphaTime = MaxAlphaTime;
            }
            transform.GetComponent<UIWidget>().alpha = Mathf.Lerp(0.0f, 1.0f, CurAlphaTime / MaxAlphaTime);
        }

        if (CurShowTime < MaxShowTime) 
        {
            CurShowTime += Time.deltaTime;
            if (CurShowTime >= MaxShowTime) 
            {
                // When the show delay ends, a positive offset starts the scroll, and the scroll's
                // completion enables the next row. With no offset, the handoff happens here
                // straight away.
                if (Offset > 0)
                {
                    CurMoveTime = 0.0f;
                }
                else
                {
                    if (index + 1 < SweepCampaignObj.m_SweepGoods.Count)
                    {
                        SweepCampaignObj.ClearingBar[index + 1].SetActive(true);
                    }
                    else
                    {
                        SweepCampaignObj.ExpItem.SetActive(true);
                        SweepCampaignObj.m_bSweepBack = true;
                        // The last row has been reached: show the total-items summary, mark the
                        // sweep finished so OK closes the window, and turn back on the scrolling
                        // that Update switched off during the reveal.
                        transform.parent.GetComponent<UITable>().repositionNow = true;
                        SweepCampaignObj.SweepAward.GetComponent<UIScrollView>().enabled = true;
                    }
                }
            }
        }

        if (CurMoveTime < MaxMoveTime) 
        {
            CurMoveTime += Time.deltaTime;
            // The panel moves up while its clip offset moves down by the same amount, so the
            // content scrolls while the visible window stays put. For example, with Offset 130
            // halfway through, the panel is at +65 y and the clip at -65 y. Mathf.Lerp clamps its
            // t, so the final overshooting frame lands exactly on Offset.
            pPanel.transform.localPosition = OriPos + Vector3.up * Mathf.Lerp(0.0f, Offset, CurMoveTime / MaxMoveTime);
            pPanel.GetComponent<UIPanel>().clipOffset = OriClip + Vector2.up * (-Mathf.Lerp(0.0f, Offset, CurMoveTime / MaxMoveTime));

            if (CurMoveTime >= MaxMoveTime) 
            {
                // This is the same handoff as the zero-offset case, done once the scroll
                // completes.
                if (index + 1 < SweepCampaignObj.m_SweepGoods.Count)
                {
                    SweepCampaignObj.ClearingBar[index + 1].SetActive(true);
                }
                else
                {
                    SweepCampaignObj.ExpItem.SetActive(true);
                    SweepCampaignObj.m_bSweepBack = true;
                    transform.parent.GetComponent<UITable>().repositionNow = true;
                    SweepCampaignObj.SweepAward.GetComponent<UIScrollView>().enabled = true;
                }
            }
        }
    }
}

/// <summary>
/// Owns the sweep result window: it reads raid replies, builds the row list, fills row contents and
/// the extra-items summary, and handles the skip, close and sweep-again buttons.
/// </summary>
public class SweepCampaign : MonoBehaviour
{
    private GameObject SweepWindow = null;
    public GameObject SweepAward = null;
    public GameObject SweepTable = null;
    /// <summary>
    /// Five fixed slots summarise the items found across all raids; any items past the fifth are
    /// not shown.
    /// </summary>
    private UISprite[] SweepExpItemIcon = new UISprite[5];
    private UISprite[] SweepExpItemFrame = new UISprite[5];
    private UILabel[] SweepExpItemNum = new UILabel[5];
    private GameObject[] SweepExpChip = new GameObject[5];
    public GameObject ExpItem = null;
    public GameObject SweepBtnOk = null;
    public GameObject SweepBtnAgain = null;
    public GameObject SweepBtnOkBg = null;
    /// <summary>
    /// False while rows are still revealing; true once the last row has finished or the reveal was
    /// skipped. It decides whether OK closes or skips, and whether a click on the window does
    /// anything.
    /// </summary>
    public bool m_bSweepBack = false;
    public GameObject SweepTraceGoods = null;
    public UILabel SweepTraceGoodsName = null;
    public UISprite SweepTraceGoodsQuality = null;
    public UISprite SweepTraceGoodsIcon = null;
    public UILabel SweepTraceGoodsNum = null;

    public class good_info
    {
        public int id;
        public int num;
    }
    public class battle_good
    {
        public List<good_info> Goods = new List<good_info>();
    }


    /// <summary>
    /// One entry per raid, each holding that raid's own drops; its Count is also the number of rows
    /// shown.
    /// </summary>
    public List<battle_good> m_SweepGoods = new List<battle_good>();
    /// <summary>
    /// Keyed by goods id. Each value is a good_info whose num totals that item over all raids.
    /// </summary>
    private Hashtable m_ExpGoods = new Hashtable();
    private int m_nMoney = 0;
    private int m_nExp = 0;
    /// <summary>
    /// Row objects in creation order. Rows are added here and never removed in this class, so the
    /// list can be longer than m_SweepGoods.
    /// </summary>
    public List<GameObject> ClearingBar = new List<GameObject>();

    private void OnEnable()
    {
        // Init runs once, detected by SweepWindow still being null. The awards area is hidden on
        // each enable until Update has filled it.
        if (null == SweepWindow)
        {
            Init();
        }
        SweepAward.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        if (null == SweepWindow)
        {
            Init();
        }
    }
    void OnDisable()
    {
        gameObject.SetActive(false);
    }

    public void Init()
    {
        SweepWindow = transform.Find("SweepWindow").gameObject;
        SweepBtnOk = transform.FindChild("Close").gameObject;
        SweepBtnAgain = transform.FindChild("Again").gameObject;

        SweepTraceGoods = transform.FindChild("Goods").gameObject;
        SweepTraceGoodsQuality = SweepTraceGoods.transform.FindChild("Quality").GetComponent<UISprite>();
        SweepTraceGoodsIcon = SweepTraceGoodsQuality.transform.FindChild("Icon").GetComponent<UISprite>();
        SweepTraceGoodsName = SweepTraceGoods.transform.FindChild("Name").GetComponent<UILabel>();
        SweepTraceGoodsNum = SweepTraceGoods.transform.FindChild("Number").GetComponent<UILabel>();

        SweepBtnOkBg = SweepBtnOk.transform.FindChild("Bg").gameObject;
        SweepAward = SweepWindow.transform.Find("Awards/AwardScroll").gameObject;
        SweepTable = SweepWindow.transform.Find("Awards/AwardScroll/ClearingBar").gameObject;
        int nMaxClearNum = SweepTable.transform.childCount - 1;
        // The child named "999" under the row table holds the summary slots, and each of the five
        // slots is looked up by its index as a name.
        ExpItem = SweepTable.transform.FindChild("999").gameObject;
        for (int i = 0; i < 5; i++)
        {
            SweepExpItemFrame[i] = ExpItem.transform.FindChild("SweepItemIcon/" + i.ToString()).gameObject.GetComponent<UISprite>();
            SweepExpItemIcon[i] = SweepExpItemFrame[i].transform.FindChild("SweepItemFrame").gameObject.GetComponent<UISprite>();
            SweepExpItemNum[i] = SweepExpItemFrame[i].transform.FindChild("Num").gameObject.GetComponent<UILabel>();
            SweepExpChip[i] = SweepExpItemFrame[i].transform.FindChild("Chip").gameObject;
        }
        // The OK button and its background share one handler, which skips the reveal first and
        // closes on the next click.
        UIEventListener.Get(SweepBtnOk).onClick = OnSweepClearOK;
        UIEventListener.Get(SweepBtnOkBg).onClick = OnSweepClearOK;
        UIEventListener.Get(SweepWindow).onClick = OnSweepEnd;
        UIEventListener.Get(SweepBtnAgain).onClick = OnSweepAgain;
    }

    private void OnSweepAgain(GameObject pObj)
    {
        CampaignUIData.s_CampaignUI.m_Detail.OnSweepOnce(null);
    }

    /// <summary>
    /// Skips the animation. Every row is forced to its finished state and the summary is shown,
    /// then the view scrolls by the sum of moveOffset over all rows; three raids, for example, give
    /// 0 + 40 + 130 = 170 units. It returns early once finished, so repeat clicks do nothing.
    /// </summary>
    private void OnSweepEnd(GameObject button) 
    {
        if (m_bSweepBack) 
        {
            return;
        }
        int nOffsetMove = 0;
        for (int i = 0; i < m_SweepGoods.Count; i++)
        {
            nOffsetMove += SweepCampaignItemMove.moveOffset[i];
            ClearingBar[i].SetActive(true);
            SweepCampaignItemMove move = ClearingBar[i].GetComponent<SweepCampaignItemMove>();
            // Setting all three timers to their maximum stops each row's Update from fading,
            // scrolling or enabling a next row again.
            move.CurShowTime = move.MaxShowTime;
            move.CurAlphaTime = move.MaxAlphaTime;
            move.CurMoveTime = move.MaxMoveTime;
            move.GetComponent<UIWidget>().alpha = 1.0f;
        }
        ExpItem.SetActive(true);
        SweepTable.GetComponent<UITable>().repositionNow = true;
        // The view is reset to the top first, so MoveRelative applies the total offset from a
        // known position instead of adding to a partial scroll.
        SweepAward.transform.localPosition = Vector3.zero;
        SweepAward.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        SweepAward.GetComponent<UIScrollView>().InvalidateBounds();
        SweepAward.GetComponent<UIScrollView>().ResetPosition();

		SweepAward.GetComponent<UIScrollView>().MoveRelative(Vector3.up*nOffsetMove);
        SweepAward.GetComponent<UIScrollView>().enabled = true;
        m_bSweepBack = true;
    }
   
    private void OnSweepClearOK(GameObject button)
    {
        if (m_bSweepBack)
        {
            gameObject.SetActive(false);
            AudioManager.Instance().PlayUIAudio ("ButtonOK");
        }
        else 
        {
            OnSweepEnd(button);
        }
    }

    /// <summary>
    /// Copies a raid reply into m_SweepGoods and m_ExpGoods, shows the window and queues row loads.
    /// The actual UI fill waits for Update once every row exists.
    /// </summary>
    public void RefreshSweepInfo(battle.C0353_BattleRaidsRespMessage obj)
    {
        m_SweepGoods.Clear();
        m_ExpGoods.Clear();
        // The totals are split evenly across raids with integer division; for example, 1000 gold
        // over 3 raids shows 333 on each row, and the remainder is dropped.
        m_nMoney = obj.attrList[0].attriValue / obj.raidsGoodsItems.Count;
        m_nExp = obj.roleExpAdd / obj.raidsGoodsItems.Count;
        LevelID = obj.battleId;
        battle_info Battle = DataManager.GetBattleInfo(LevelID);
        // For difficulty 1 or 6, challengeNum on the looked-up battle record is raised by the
        // number of raids.
        if (Battle.difficulty == 1 || Battle.difficulty == 6)
        {
            Battle.challengeNum += obj.raidsGoodsItems.Count;
        }
        foreach (battle.BattleRaidsGoodsItem good in obj.raidsGoodsItems)
        {
            battle_good NewGood = new battle_good();
            foreach (common.GoodsItem item in good.battleGoodsItems)
            {
                good_info one_goods = new good_info();
                one_goods.id = item.goodsId;
                one_goods.num = item.num;
                NewGood.Goods.Add(one_goods);
            }

            // Extra drops from every raid are merged by goods id. Two raids each giving 2 of the
            // same id leave one entry with num 4.
            foreach (common.GoodsItem item in good.raidsGoodsItems)
            {
                // A Hashtable returns null for a missing key, which marks the first time an id is
                // seen.
                if (m_ExpGoods[item.goodsId] == null)
                {
                    good_info one_goods = new good_info();
                    one_goods.id = item.goodsId;
                    one_goods.num = item.num;
                    m_ExpGoods[one_goods.id] = one_goods;
                }
                else 
                {
                    ((good_info)m_ExpGoods[item.goodsId]).num += item.num;
                }
            }

            m_SweepGoods.Add(NewGood);
        }
        gameObject.SetActive(true);
        bRefresh = true;
        // SweepCmapaignItem.index counts rows already created, so only the shortfall is loaded;
        // with 2 rows existing and 5 raids returned, 3 loads are requested. Each finished load
        // arrives at NotifyCampaignSweepItemLoad.
        for (int Item = SweepCmapaignItem.index; Item < m_SweepGoods.Count; Item++)
        {
            ResManager.Instance().LoadCampaignSweepItem(TextManager.GetUIDataPath("UI/UIData/UI_CampaginSweepItemUI"));
        }
    }

    /// <summary>
    /// Attaches one loaded row under the table and tags it and its move script with the current
    /// static count before raising it. Rows are named index plus 100, so the first row is "100".
    /// </summary>
    public void NotifyCampaignSweepItemLoad(GameObject pObj)
    {
        pObj.transform.parent = SweepTable.transform;
        UtilTools.InitGameObject(pObj);
        SweepCmapaignItem script = pObj.AddComponent<SweepCmapaignItem>();
        script.m_Index = SweepCmapaignItem.index;
        script.Init();
        SweepCampaignItemMove ScriptMove = pObj.AddComponent<SweepCampaignItemMove>();
        ScriptMove.index = SweepCmapaignItem.index;
        ScriptMove.SweepCampaignObj = this;
        pObj.name = (SweepCmapaignItem.index+100).ToString();
        SweepCmapaignItem.index++;
        ClearingBar.Add(pObj);
        // After the last needed row arrives, the table is laid out. Update waits on the same count
        // before filling.
        if (SweepCmapaignItem.index >= m_SweepGoods.Count)
        {
            SweepTable.GetComponent<UITable>().enabled = true;
            SweepTable.GetComponent<UITable>().Reposition(true);
        }
    }

    /// <summary>
    /// Handles the hero-trial reply in the same way as the other overload. Both write the same
    /// fields, so the later steps do not depend on which reply came in.
    /// </summary>
    public void RefreshSweepInfo(herotrial.C1554_BattleRaidsRespMessage obj)
    {
        m_SweepGoods.Clear();
        m_ExpGoods.Clear();
        m_nMoney = obj.attrList[0].attriValue / obj.raidsGoodsItems.Count;
        m_nExp = obj.roleExpAdd / obj.raidsGoodsItems.Count;
        LevelID = obj.battleId;
        battle_info Battle = DataManager.GetBattleInfo(LevelID);
        if (Battle.difficulty == 1 || Battle.difficulty == 6)
        {
            Battle.challengeNum += obj.raidsGoodsItems.Count;
        }
        foreach (battle.BattleRaidsGoodsItem good in obj.raidsGoodsItems)
        {
            battle_good NewGood = new battle_good();
            foreach (common.GoodsItem item in good.battleGoodsItems)
            {
                good_info one_goods = new good_info();
                one_goods.id = item.goodsId;
                one_goods.num = item.num;
                NewGood.Goods.Add(one_goods);
            }

            foreach (common.GoodsItem item in good.raidsGoodsItems)
            {
                if (m_ExpGoods[item.goodsId] == null)
                {
                    good_info one_goods = new good_info();
                    one_goods.id = item.goodsId;
                    one_goods.num = item.num;
                    m_ExpGoods[one_goods.id] = one_goods;
                }
                else
                {
                    ((good_info)m_ExpGoods[item.goodsId]).num += item.num;
                }
            }

            m_SweepGoods.Add(NewGood);
        }
        gameObject.SetActive(true);
        bRefresh = true;
        for (int Item = SweepCmapaignItem.index; Item < m_SweepGoods.Count; Item++)
        {
            ResManager.Instance().LoadCampaignSweepItem(TextManager.GetUIDataPath("UI/UIData/UI_CampaginSweepItemUI"));
        }
    }
    /// <summary>
    /// Set by RefreshSweepInfo and cleared by Update once all rows are loaded, so the fill runs
    /// once per reply.
    /// </summary>
    public bool bRefresh = false;
    public int LevelID = -1;


    // Update is called once per frame
    void Update()
    {
        // Waits until every row for this reply exists, since the fill below indexes ClearingBar by
        // raid position.
        if (bRefresh && SweepCmapaignItem.index >= m_SweepGoods.Count)//刷新数据
        {
            bRefresh = false;
            SweepAward.transform.localPosition = Vector3.zero;
            SweepAward.transform.GetComponent<UIPanel>().clipOffset = Vector2.zero;
            SweepAward.transform.GetComponent<UIScrollView>().InvalidateBounds();
            SweepAward.transform.GetComponent<UIScrollView>().ResetPosition();
            // All rows are hidden, including any left over from a larger earlier sweep, and then
            // only row 0 is shown, which restarts the chained reveal. Scrolling stays off until
            // the last row turns it back on.
            for (int i = 0; i < ClearingBar.Count; i++)
            {
                ClearingBar[i].SetActive(false);
            }
            SweepAward.SetActive(true);
            m_bSweepBack = false;
            if (m_SweepGoods.Count > 0)
            {
                ClearingBar[0].SetActive(true);
                ExpItem.SetActive(false);
                SweepAward.GetComponent<UIScrollView>().enabled = false;
            }
            // The default layout has OK centred at y -221 and no sweep-again button. With exactly
            // one raid on difficulty 0, 1 or 6, Again appears at x -100 and OK shifts to x +100.
            SweepBtnOk.transform.localPosition = Vector3.up * (-221);
            SweepBtnAgain.SetActive(false);
            battle_info bInfo = DataManager.GetBattleInfo(LevelID);
            if (bInfo != null)
            {
                if (bInfo.difficulty == 0 || bInfo.difficulty == 1 || bInfo.difficulty == 6)
                {
                    if (m_SweepGoods.Count == 1)
                    {
                        SweepBtnAgain.SetActive(true);
                        SweepBtnOk.transform.localPosition = Vector3.up * (-221)+Vector3.right*100.0f;
                        SweepBtnAgain.transform.localPosition = Vector3.up * (-221) + Vector3.right * (-100.0f);
                    }
                }

                int i = 0;
                foreach (battle_good good in m_SweepGoods)
                {
                    SweepCmapaignItem script = ClearingBar[i].GetComponent<SweepCmapaignItem>();
                    script.ExpValue.text = m_nExp.ToString();
                    script.GoldValue.text = m_nMoney.ToString();
                    int nIndex = 0;
                    // Slots fill left to right, skipping goods for which no record is found and
                    // stopping at the row's slot count. Any slots left over are hidden afterwards.
                    foreach (good_info item in good.Goods)
                    {
                        goods_base CurGoods = ((goods_base)DataManager.s_goods[item.id]);
                        if (null != CurGoods && nIndex < script.SweepItemFrame.Count)
                        {
                            script.SweepItemFrame[nIndex].gameObject.SetActive(true);
                            // Glyphs show a quality sprite plus the glyph image and no count;
                            // other goods show their image and count.
                            if (CurGoods.goodsType == goods_type.goods_type_glyph)
                            {
                                goods_glyphs glyph = ((goods_glyphs)CurGoods);
                                script.SweepItemIcon[nIndex].spriteName = UtilTools.GetGlyphSpriteByQualityType(CurGoods.qualityType);
                                script.SweepItemGlyph[nIndex].spriteName = "Glyph" + CurGoods.imageId.ToString();
                                script.SweepItemFrame[nIndex].spriteName = UtilTools.GetItemBGByQulity(CurGoods.qualityType, CurGoods.goodsType);
                                script.SweepItemChip[nIndex].SetActive(false);
                                int nHoleId = glyph.holeId;
                                // The glyph icon turns by 60 degrees per hole, kept within plus or
                                // minus 180. Hole 2 gives -120, while hole 5 gives 60 (6 - 5 = 1
                                // step the other way), which is the same as -300.
                                if (nHoleId < 4)
                                {
                                    script.SweepItemIcon[nIndex].transform.localEulerAngles = new Vector3(0, 0, -60 * nHoleId);
                                }
                                else 
                                {
                                    script.SweepItemIcon[nIndex].transform.localEulerAngles = new Vector3(0, 0, 60 * (6 - nHoleId));
                                }
                                script.SweepItemGlyph[nIndex].gameObject.SetActive(true);
                                script.SweepItemNum[nIndex].gameObject.SetActive(false);
                            }
                            else
                            {
                                script.SweepItemIcon[nIndex].spriteName = CurGoods.imageId.ToString();
                                script.SweepItemIcon[nIndex].transform.localEulerAngles = Vector3.zero;
                                script.SweepItemFrame[nIndex].spriteName = UtilTools.GetItemBGByQulity(CurGoods.qualityType, CurGoods.goodsType);
                                script.SweepItemGlyph[nIndex].gameObject.SetActive(false);
                                script.SweepItemNum[nIndex].text = item.num.ToString();
                                script.SweepItemNum[nIndex].gameObject.SetActive(true);
                            }
                            nIndex++;
                        }
                    }
                    for (int Item = nIndex; Item < script.SweepItemFrame.Count; Item++)
                    {
                        script.SweepItemFrame[Item].gameObject.SetActive(false);
                    }


                    // The empty marker depends on the raw drop count, so it appears only when the
                    // raid had no drops at all.
                    script.SweepNothing.SetActive(good.Goods.Count == 0);
                    i++;
                }
                int nExpIndex = 0;
                // Hashtable key order is not defined, so the order of the summary slots can differ
                // from the order of the drops.
                foreach (int GoodID in m_ExpGoods.Keys)
                {
                    SweepCampaign.good_info CurInfo = (good_info)m_ExpGoods[GoodID];
                    goods_base CurGoods = ((goods_base)DataManager.s_goods[CurInfo.id]);
                    if (null != CurGoods && nExpIndex < SweepExpItemFrame.Length)
                    {
                        SweepExpItemFrame[nExpIndex].gameObject.SetActive(true);
                        SweepExpItemIcon[nExpIndex].spriteName = CurGoods.imageId.ToString();
                        SweepExpItemFrame[nExpIndex].spriteName = UtilTools.GetItemBGByQulity(CurGoods.qualityType, CurGoods.goodsType);
                        SweepExpItemNum[nExpIndex].text = CurInfo.num.ToString();
                        SweepExpItemNum[nExpIndex].gameObject.SetActive(true);
                        nExpIndex++;
                    }
                }
                for (int Item = nExpIndex; Item < SweepExpItemIcon.Length; Item++)
                {
                    SweepExpItemFrame[Item].gameObject.SetActive(false);
                }
            }
        }

        // This runs every frame, apart from the refresh. When the campaign was opened from a goods
        // source, it shows the tracked goods with the owned count, or "owned/needed" such as
        // "3/10" when a need is set.
        if (CampaignUIData.s_OpenBySource)//展示追踪物
        {
            goods_base Goods = DataManager.Instance().GetGoodsFromID(SourceUI.m_goodsId);
            if (null != Goods)//替换Icon和名字
            {
                SweepTraceGoods.SetActive(true);
                SweepTraceGoodsIcon.spriteName = Goods.imageId.ToString();
                SweepTraceGoodsQuality.spriteName = UtilTools.GetItemBGByQulity(Goods.qualityType, Goods.goodsType);
                SweepTraceGoodsName.text = Goods.name;
                // The colour lookup uses qualityType - 1, while the frame uses qualityType as it
                // is.
                SweepTraceGoodsName.color = UtilTools.GetGoodsQualityColor(Goods.qualityType-1);
                if (SourceUI.m_goodsNeed == 0)
                {
                    SweepTraceGoodsNum.text = Goods.countNumber.ToString();
                }
                else 
                {
                    SweepTraceGoodsNum.text = Goods.countNumber.ToString() + "/"+SourceUI.m_goodsNeed.ToString();
                }
            }
            else 
            {
                SweepTraceGoods.SetActive(false);
            }
        }
        else 
        {
            SweepTraceGoods.SetActive(false);
        }
    }
}
