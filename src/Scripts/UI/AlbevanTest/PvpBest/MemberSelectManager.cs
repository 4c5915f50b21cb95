/*
 * Keeps a pool of at most eight item objects for the hero select list. InitByData reads the entry
 * count from LevelSelectDataManager.m_LevelSelectData. InitGridItemGameObj then shows or creates
 * children so the first Count are active, and calls the base Init with Count - 1. UpdateItem,
 * overriding the base, binds each item to its data entry through a MemberSelectUI.
 */
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public class MemberSelectManager : UIWrapContent
{
    /// <summary>
    /// Children are only ever created up to this count, however many data entries exist.
    /// </summary>
    const int MaxSize = 8;
    int Count;                  
    int RowCount;               

    GameObject mTemplet = null;  
    int m_selectIndex;
    
    public void InitGridItemGameObj(int InCount)
    {
        itemSize = 90;
        // Exactly eight children: show the first InCount and hide the rest. For example, InCount 3
        // shows children 0 to 2 and hides 3 to 7.
        if (transform.childCount == MaxSize)
        {
            for (int i = 0, c = MaxSize; i < c; ++i)
            {
                if (InCount <= i)
                    transform.GetChild(i).gameObject.SetActive(false);
                else
                    transform.GetChild(i).gameObject.SetActive(true);
            }
        }
        else if (transform.childCount >= InCount)
        {
            for (int i = 0, c = MaxSize; i < c; ++i)
            {
                if (i >= transform.childCount)
                    break;
                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                        transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    if (transform.GetChild(i) != null)
                    {
                        if (InCount != 0)
                            transform.GetChild(i).gameObject.SetActive(true);
                        else
                            transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            // Too few children: every existing child is shown, then the first child is cloned
            // until there are eight.
            for (int i = 0; i < transform.childCount; ++i)
            {
                if (transform.GetChild(i) != null)

                    transform.GetChild(i).gameObject.SetActive(true);
            }

            // For example, with 2 existing children six clones are made. The template must exist,
            // so there must be at least one child.
            int _Count = MaxSize - transform.childCount;
            if (mTemplet == null)
            {
                mTemplet = transform.GetChild(0).gameObject;
            }
            for (int i = 0; i < _Count; i++)
            {
                GameObject _New = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                _New.transform.parent = transform;
                _New.transform.localPosition = Vector3.zero;
                _New.transform.localEulerAngles = Vector3.zero;
                _New.transform.localScale = Vector3.one;
            }
        }
        // Passes the last valid index; a Count of 0 passes -1.
        Init(InCount - 1);
    }
    public void InitByData()
    {
        Count = LevelSelectDataManager.m_LevelSelectData.Count;
        InitGridItemGameObj(Count);
    }
    protected override void UpdateItem(Transform item, int index)
    {
        // Negative indices from the wrap content are folded with Mathf.Abs. Any index at or beyond
        // Count hides the item instead of binding it.
        index = Mathf.Abs(index);
        if (index >= Count)
        {
            item.gameObject.SetActive(false);
            return;
        }
        item.gameObject.SetActive(true);        
        MemberSelectUI _MemberSelectUI = item.GetComponent<MemberSelectUI>();
        if (_MemberSelectUI == null)
        {
            // MemberSelectUI is added the first time an item is bound and reused afterwards.
            _MemberSelectUI = item.gameObject.AddComponent<MemberSelectUI>();
        }
        LevelSelectData _items = LevelSelectDataManager.m_LevelSelectData[index];
        _MemberSelectUI.Init(_items);
    }
}
