/*
 * Drives one row of the activity list: SetInfo stores a server entry and sets the row's name and
 * badge, and clicking the row asks ActivityManageUI to load the matching page and highlights the
 * row. Two statics link the rows: lastClick holds the highlighted row so the next selection can
 * grey it out, and current holds the row whose badge UpdateCurrentPoint may refresh. Update polls
 * flags on ActivityManageData and SlotMachingDatasManager. Once ListIsInitState is raised by the
 * list message, the row whose ID matches InitActivityID applies the first selection.
 */
using UnityEngine;

public class ActivityListItem : MonoBehaviour
{
    /// <summary>
    /// Row last selected, either by click or by the initial-state path; UpdateCurrentPoint only
    /// changes this row's badge.
    /// </summary>
    private static ActivityListItem current;

    private UILabel mName;

    private UILabel mDate;

    /// <summary>
    /// Badge object; PointState also swaps its sprite according to hintType.
    /// </summary>
    private GameObject mRedPoint;

    /// <summary>
    /// The row's own background sprite, switched between the normal and selected block sprites.
    /// </summary>
    private UISprite mGameObject;

    private GameObject mArrow;

    private operate_active.OperateActiveItem m_Datas;

    /// <summary>
    /// Highlighted row shared by all rows; SetState greys it out before highlighting a new one.
    /// </summary>
    public static ActivityListItem lastClick;

    private void Awake()
    {
        this.mGameObject = base.gameObject.GetComponent<UISprite>();
        // Lookups require children named Name, Date, RedPoint and Arrow; if one is missing,
        // .gameObject on the null result throws here.
        this.mName = base.transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        this.mDate = base.transform.FindChild("Date").gameObject.GetComponent<UILabel>();
        this.mRedPoint = base.transform.FindChild("RedPoint").gameObject;
        this.mRedPoint.GetComponent<UISprite>().MakePixelPerfect();
        this.mArrow = base.transform.FindChild("Arrow").gameObject;
    }

    private void OnEnable()
    {
        // While either menu flag is set, a re-enabled row starts unselected and the previously
        // highlighted row's label is greyed; that row's background and arrow are not reset here.
        if (MenuActivityData.Instance().IsOpenFirstPay || MenuActivityData.Instance().IsOpenLimitTime)
        {
            this.mGameObject.spriteName = "normalblock";
            this.mArrow.SetActive(false);
            if (ActivityListItem.lastClick != null)
            {
                ActivityListItem.lastClick.mName.applyGradient = false;
                ActivityListItem.lastClick.mName.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
            }
        }
    }

    public void SetInfo(operate_active.OperateActiveItem _Datas)
    {
        this.m_Datas = _Datas;
        this.mName.text = _Datas.activeName;
        // The badge is looked up by ID in the shared list, not read from _Datas, so it reflects
        // the list's current contents.
        this.PointState(_Datas.activeId);
    }

    private void SetInitState()
    {
        // Only the row matching InitActivityID reacts, and only once: clearing
        // IsInitActivityItemState and ListIsInitState stops the other rows from doing this in
        // later frames.
        if (ActivityManageData.Instance().InitActivityID == this.m_Datas.activeId && ActivityManageData.Instance().IsInitActivityItemState)
        {
            this.SetState();
            ActivityManageData.Instance().IsInitActivityItemState = false;
            ActivityListItem.current = this;
            ActivityManageData.Instance().ListIsInitState = false;
        }
    }

    private void Update()
    {
        // Every enabled row polls this each frame; the first matching row clears it.
        if (ActivityManageData.Instance().ListIsInitState)
        {
            this.SetInitState();
        }
        // Only the row for the current slot activity handles this, and IsUpdateRedPoint is cleared
        // at once, so each request is handled a single time.
        if (this.m_Datas.activeId == SlotMachingDatasManager.Instance().CurrentActiveID && SlotMachingDatasManager.Instance().IsUpdateRedPoint)
        {
            SlotMachingDatasManager.Instance().IsUpdateRedPoint = false;
            for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
            {
                if (ActivityManageData.Instance().OperateActiveNList[i].activeId == SlotMachingDatasManager.Instance().CurrentActiveID && ActivityManageData.Instance().OperateActiveNList[i].status == 1)
                {
                    // A non-zero draw cooldown hides this badge; the menu-level badge is turned
                    // off only if OtherActivePointState is false after MenuActivityPointDeal runs.
                    // A zero cooldown shows both badges.
                    if (SlotMachingDatasManager.Instance().drawCD != 0)
                    {
                        this.mRedPoint.SetActive(false);
                        MenuActivityData.Instance().MenuActivityPointDeal();
                        if (!MenuActivityData.Instance().OtherActivePointState)
                        {
                            MenuActivityData.Instance().IsDisPlayRedPoint = false;
                        }
                    }
                    else
                    {
                        this.mRedPoint.SetActive(true);
                        MenuActivityData.Instance().IsDisPlayRedPoint = true;
                    }
                }
            }
        }
    }

    private void OnClick()
    {
        // Clicking the activity already shown does nothing, so its request is not resent and its
        // page is not reselected.
        if (ActivityManageData.Instance().CurrentActivity == this.m_Datas.activeId)
        {
            return;
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // The page request and page swap come first, then the highlight, then CurrentActivity is
        // recorded and the hint cleared.
        ActivityManageUI.ComponentData(this.m_Datas.activeId, this.m_Datas.activeType);
        this.SetState();
        ActivityManageData.Instance().CurrentActivity = this.m_Datas.activeId;
        this.OnClickChangePointState(this.m_Datas.activeId);
        ActivityListItem.current = this;
    }

    public void PointState(int _id)
    {
        // The badge starts hidden. Status 1 shows it, and a hintType of 1 or more also shows it,
        // with the sprite chosen by type; above 3 the sprite is left as it was. Example: status 0
        // with hintType 3 gives a visible NEW badge.
        this.mRedPoint.SetActive(false);
        for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
        {
            if (ActivityManageData.Instance().OperateActiveNList[i].activeId == _id)
            {
                if (ActivityManageData.Instance().OperateActiveNList[i].status == 1)
                {
                    this.mRedPoint.SetActive(true);
                }
                if (ActivityManageData.Instance().OperateActiveNList[i].hintType >= 1)
                {
                    switch (ActivityManageData.Instance().OperateActiveNList[i].hintType)
                    {
                        case 1:
                            this.mRedPoint.GetComponent<UISprite>().spriteName = "HOT";
                            break;
                        case 2:
                            this.mRedPoint.GetComponent<UISprite>().spriteName = "InfoPrompt";
                            break;
                        case 3:
                            this.mRedPoint.GetComponent<UISprite>().spriteName = "NEW";
                            break;
                    }
                    this.mRedPoint.SetActive(true);
                }
            }
        }
    }

    private void SetState()
    {
        if (ActivityListItem.lastClick != null)
        {
            // Greys out the previous highlight before taking it over; if lastClick is this row,
            // the lines below simply highlight it again.
            ActivityListItem.lastClick.mGameObject.spriteName = "normalblock";
            ActivityListItem.lastClick.mArrow.SetActive(false);
            ActivityListItem.lastClick.mName.applyGradient = false;
            ActivityListItem.lastClick.mName.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
        }
        this.mGameObject.spriteName = "commonBgBlock";
        this.mArrow.SetActive(true);
        this.mName.applyGradient = true;
        this.mName.color = new Color(1f, 1f, 1f);
        ActivityListItem.lastClick = this;
    }

    private void OnClickChangePointState(int _id)
    {
        for (int i = 0; i < ActivityManageData.Instance().OperateActiveNList.size; i++)
        {
            if (ActivityManageData.Instance().OperateActiveNList[i].activeId == _id)
            {
                // Clearing hintType in the shared entry keeps the hint badge off in later
                // PointState calls until the list is replaced; status 1 still shows the badge.
                ActivityManageData.Instance().OperateActiveNList[i].hintType = 0;
            }
        }
        this.PointState(_id);
    }

    public static void UpdateCurrentPoint(operate_active.OperateActiveItem newData)
    {
        // Acts only on the stored current row and only when the IDs match. Status 1 shows the
        // badge, 2 and 3 hide it, and any other value leaves it unchanged.
        if (ActivityListItem.current != null && newData.activeId == ActivityListItem.current.m_Datas.activeId)
        {
            if (newData.status == 1)
            {
                ActivityListItem.current.mRedPoint.SetActive(true);
            }
            else if (newData.status == 2)
            {
                ActivityListItem.current.mRedPoint.SetActive(false);
            }
            else if (newData.status == 3)
            {
                ActivityListItem.current.mRedPoint.SetActive(false);
            }
        }
    }
}
