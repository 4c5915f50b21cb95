/*
 * Builds the exchange rows under a UITable. The existing "Item" child is the template and is
 * reused as row 0. Each further row is a clone, named by its index and given a PropExchangeItem
 * filled from the matching entry of ExchangeGoodsList. UpdateData deletes every grid child except
 * the first and builds again. The static current lets rows remove themselves later through
 * DestroyItem.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropExchangeItemManager : MonoBehaviour
{
    private static PropExchangeItemManager current;

    private GameObject mItem;
    private List<GameObject> mItemList;
    private UITable mGrid;
    private int Count;
    private bool IsInit;
    private UIScrollView mScrollView;

    private void Init()
    {
        if (IsInit)
            return;
        else
            IsInit = true;

        mScrollView = this.gameObject.GetComponent<UIScrollView>();
        mGrid = transform.FindChild("Grid").GetComponent<UITable>();
        mItem = mGrid.transform.FindChild("Item").gameObject;
    }

    /// <summary>
    /// A count of 0 creates no rows and leaves the template as it was. mItemList is replaced on
    /// each call.
    /// </summary>
    private void ShowItem(int count)
    {
        if (mItem == null)
            return;

        mItemList = new List<GameObject>();
        for (int i = 0; i < count; i++)
        {
            GameObject mPackageItem = null;
            if (i == 0)
            {
                mPackageItem = mItem;
            }
            else
            {
                mPackageItem = Instantiate(mItem) as GameObject;
            }

            // Clones go under the template's parent at its position. Setting repositionNow
            // afterwards lets the table lay them out.
            mPackageItem.transform.parent = mItem.transform.parent;
            mPackageItem.SetActive(true);
            mPackageItem.transform.localPosition = mItem.transform.localPosition;
            mPackageItem.transform.localEulerAngles = Vector3.zero;
            mPackageItem.transform.localScale = Vector3.one;
            mPackageItem.name = i.ToString();

            InitItem(mPackageItem, i);
        }
        current = this;
        mGrid.repositionNow = true;
        mScrollView.ResetPosition();
    }

    private void InitItem(GameObject _item, int _index)
    {
        if (PropExchangeDatasManager.Instance().ExchangeGoodsList != null)
        {
            PropExchangeItem _Mail = _item.gameObject.GetComponent<PropExchangeItem>();
            if (_Mail == null)
            {
                _Mail = _item.gameObject.AddComponent<PropExchangeItem>();
            }
            // An index past the list still adds the row to mItemList, but without data.
            if (_index < PropExchangeDatasManager.Instance().ExchangeGoodsList.Count)
            {
                ActivityPackageManager.Instance.GetPackageInfo(PropExchangeDatasManager.Instance(), PropExchangeDatasManager.Instance().CurrentActiveID, PropExchangeDatasManager.Instance().ExchangeGoodsList[_index].condDesc);
                _Mail.SetInfo(PropExchangeDatasManager.Instance().ExchangeGoodsList[_index]);
            
            }
        }
        mItemList.Add(_item);
    }

    public void UpdateData()
    {
        Init();
        // Child 0 is taken as the template and kept. Unity's Destroy takes effect at the end of
        // the frame, so childCount does not shrink during this loop.
        if (mGrid.transform.childCount > 1)
        {
            for (int i = 1; i < mGrid.transform.childCount; i++)
            {
                Transform mChild = mGrid.transform.GetChild(i);
                DestroyItem(mChild.gameObject);
            }
        }
        Count = PropExchangeDatasManager.Instance().ExchangeGoodsList.Count;
        ShowItem(Count);
    }

    /// <summary>
    /// Does nothing until some manager has built rows. Otherwise it removes the row from the list,
    /// destroys it and re-lays out the table and scroll view.
    /// </summary>
    public static void DestroyItem(GameObject obj)
    {
        if (current != null)
        {
            current.mItemList.Remove(obj);
            Destroy(obj);
            current.mGrid.repositionNow = true;
            current.mScrollView.ResetPosition();
        }
    }
}
