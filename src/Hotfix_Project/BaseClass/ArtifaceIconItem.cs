/*
 * Displays one artifact icon in the selection list and handles clicks on it. Init derives the
 * 1-based artifact id, decides from the shared owned-artifact list whether the icon is open or
 * locked, and appends itself to ArtifaceUIData.mIconList. A click either sends 1022 for a locked
 * artifact or raises flag 1 to redraw an open one. It then moves the highlight and stores the
 * current and previous zero-based selection, and raises flag 16 so ArtifactUI can discard an
 * unsaved result.
 */
using System.Collections.Generic;
using ProtoBuf;
using artifact;
using UnityEngine;

public class ArtifaceIconItem : MonoBehaviour
{

    private UISprite mIcon;

    private UISprite mLock;

    /// <summary>
    /// 1-based artifact id. ArtifaceUIData.mCurSelect holds the matching zero-based index, mID - 1.
    /// </summary>
    public int mID;

    public bool mOpen = false;

    private UISprite mBg;

    private Transform mPanel;

    private void Awake()
    {
        mPanel = transform.FindChild("Panel");
        mLock = transform.FindChild("Lock").GetComponent<UISprite>();

        mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
        mBg = transform.FindChild("Sprite").GetComponent<UISprite>();
        UIEventListener.Get(mBg.gameObject).onClick = OnClickIcon;

    }

    public void UnSelect()
    {
        mBg.spriteName = "ItemBg";
    }

    public void Select()
    {
        mBg.spriteName = "HeroSelect";
    }

    private void OnClickIcon(GameObject obj)
    {
        List<ArtifactItem> artifactList = ArtifaceUIData.Instance().mArtifaceListData.artifactList;
        // Clicks beyond the next unowned artifact are ignored. With 2 owned artifacts, ids 1 to 3
        // respond and id 4 does not.
        if ((artifactList == null ? 0 : artifactList.Count) + 1 < mID)
        {
            return;
        }

        if (!mOpen)
        {
            MessageSendManager.Instance().Send1022Proto(mID);
        }
        else
        {
            // Raises flag 1 only when switching to a different artifact; ArtifactUI.Update then
            // runs InitSelect.
            if (ArtifaceUIData.Instance().mCurSelect != mID - 1)
            {
                ArtifaceUIData.Instance().SetFlag(1);
            }
        }

        // mIconList is indexed by mCurSelect, so this relies on icons having been added in id
        // order.
        ArtifaceUIData.Instance().mIconList[ArtifaceUIData.Instance().mCurSelect].UnSelect();
        // mLastSelect lets the flag 16 handler cancel a pending result of the artifact being left.
        ArtifaceUIData.Instance().mLastSelect = ArtifaceUIData.Instance().mCurSelect;
        ArtifaceUIData.Instance().mCurSelect = mID - 1;
        Select();
        ArtifaceUIData.Instance().SetFlag(16);
    }

    public void Init(int id)
    {
        // For example, id 0 gives mID 1.
        mID = Mathf.Abs(id) + 1;
        if (ArtifaceUIData.Instance().mArtifaceListData.artifactList == null)
        {
            // With no owned list, the lock and icon are parented under mPanel, and the panel is
            // switched off and on again after the reparenting.
            mLock.gameObject.transform.parent = mPanel;
            mIcon.gameObject.transform.parent = mPanel;

            mLock.gameObject.SetActive(true);
            mPanel.gameObject.SetActive(false);
            mPanel.gameObject.SetActive(true);

        }
        else
        {
            List<ArtifactItem> list = ArtifaceUIData.Instance().mArtifaceListData.artifactList;
            
            mOpen = false;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].artifactId == mID)
                {
                    mOpen = true;

                    mLock.gameObject.SetActive(false);
                    mPanel.gameObject.SetActive(false);
                    // An owned artifact's icon is moved back under this transform so that hiding
                    // mPanel does not hide it.
                    mIcon.gameObject.transform.parent = transform;
                    mIcon.gameObject.SetActive(false);
                    break;
                }
            }

            if (!mOpen)
            {
                mLock.gameObject.transform.parent = mPanel;
                mLock.gameObject.SetActive(true);
                mPanel.gameObject.SetActive(false);

                mIcon.gameObject.transform.parent = mPanel;
                mIcon.gameObject.SetActive(false);
                mPanel.gameObject.SetActive(true);
            }
            // Both branches leave the icon active.
            mIcon.gameObject.SetActive(true);
        }

        mIcon.spriteName = "ShenQi_" + ArtifaceDataManager.Instance().GetArtifaceData(mID).mResID;
        // Registration order defines the index that mCurSelect addresses.
        ArtifaceUIData.Instance().mIconList.Add(this);
    }

    /// <summary>
    /// Only hides the lock; the icon keeps its current parent.
    /// </summary>
    public void SetOpen()
    {
        mOpen = true;
        mLock.gameObject.SetActive(false);
    }

}
