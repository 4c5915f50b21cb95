/*
 * Controls one button in the target list: its name, its locked or open look, its red dot and its
 * selected state. SetInfo binds it to a target id from ServerTargetDatasManager. A static
 * lastClick, shared by all items, keeps exactly one button highlighted at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using operate_active;

public class ServenTargetListItem : MonoBehaviour
{
    UILabel mName;
    GameObject mRedPoint;
    UISprite mGameObject;
    GameObject mArrow;
    GameObject mLockBG;
    int mTargetID;
    /// <summary>
    /// Shared by every list item, so selecting one can switch off the previous highlight.
    /// </summary>
    public static ServenTargetListItem lastClick;
    void Awake()
    {
        mGameObject = gameObject.GetComponent<UISprite>();
        mName = transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        mRedPoint = transform.FindChild("RedPoint").gameObject;
        mArrow = transform.FindChild("Arrow").gameObject;
        mLockBG = transform.FindChild("LockBG").gameObject;
    }

    /// <summary>
    /// Resets to the unselected grey look whenever the list is hidden.
    /// </summary>
    void OnDisable()
    {
        mGameObject.spriteName = "normalblock";
        mArrow.SetActive(false);
        mName.applyGradient = false;
        mName.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
    }

    /// <summary>
    /// Every TargetInfoItem entry with a matching id is applied. An openStatus of 0 greys the name
    /// and turns off the collider, so a locked target cannot be clicked.
    /// </summary>
    public void SetInfo(int targetId)
    {
        this.mTargetID = targetId;
        for (int i = 0; i < ServerTargetDatasManager.Instance().TargetInfoItem.Count; i++)
        {
            if (ServerTargetDatasManager.Instance().TargetInfoItem[i].targetId == mTargetID)
            {
                mName.text = ServerTargetDatasManager.Instance().TargetInfoItem[i].targetName;
                if (ServerTargetDatasManager.Instance().TargetInfoItem[i].openStatus == 0)
                {
                    mLockBG.SetActive(true);
                    gameObject.GetComponent<BoxCollider2D>().enabled = false;
                    mName.applyGradient = false;
                    mName.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
                }
                else
                {
                    mLockBG.SetActive(false);
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                    mName.applyGradient = true;
                    mName.color = new Color(1f, 1f, 1f);
                }
            }
        }
        SetPoint();
    }

    /// <summary>
    /// Selects the item whose id matches TargetID when the manager asks for it. Both flags are
    /// cleared after the first match, so only one item acts on each request.
    /// </summary>
    void Update()
    {
        if (ServerTargetDatasManager.Instance().IsInitListItem)
        {
            if (mTargetID == ServerTargetDatasManager.Instance().TargetID)
            {
                if (ServerTargetDatasManager.Instance().IsListItemInitState)
                {
                    SetState();
                    ServerTargetDatasManager.Instance().IsListItemInitState = false;
                    ServerTargetDatasManager.Instance().IsInitListItem = false;
                }
            }
        }
    }

    /// <summary>
    /// The red dot is shown if any condition of this target has state 1. If the target has no
    /// conditions, the dot keeps whatever state it had before.
    /// </summary>
    void SetPoint()
    {
        for (int i = 0; i < ServerTargetDatasManager.Instance().TargetInfoItem.Count; i++)
        {
            if (ServerTargetDatasManager.Instance().TargetInfoItem[i].targetId == mTargetID)
            {
                List<TargetCondItem> targetItems = ServerTargetDatasManager.Instance().TargetInfoItem[i].condItems;
                for (int j = 0; j < targetItems.Count; j++)
                {
                    
                    if (targetItems[j].state == 1)
                    {
                        mRedPoint.SetActive(true);
                        break;
                    }
                    else
                    {
                        mRedPoint.SetActive(false);
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// TargetID is set before UpdateData, so the page reads the newly chosen target.
    /// </summary>
    void OnClick()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        ServerTargetDatasManager.Instance().TargetID = mTargetID;
        ServenTargetPageActivity.UpdateData();
        SetState();
        ServerTargetDatasManager.Instance().IsShowTabPage = true;
        ServerTargetDatasManager.Instance().IsClickListItem = true;
    }

    /// <summary>
    /// Clears the highlight of the previously clicked item before highlighting this one and
    /// recording it as lastClick.
    /// </summary>
    void SetState()
    {
        if (lastClick != null)
        {
            lastClick.mGameObject.spriteName = "normalblock";
            lastClick.mArrow.SetActive(false);
        }
        mGameObject.spriteName = "commonBgBlock";
        mArrow.SetActive(true);

        lastClick = this;
    }
}
