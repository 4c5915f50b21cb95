/*
 * Shows one tip icon from a menu entry and keeps every configured item in a static list, so
 * DestroyActive can find items by menu id. Pressing the icon opens the ActiveTips panel and sends
 * message 1453 with the menu id. Releasing it closes the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveTipsItem : MonoBehaviour 
{
    static private ActiveTipsItem current;//当前对象
    /// <summary>
    /// SetInfo adds to this list and OnDestroy removes from it, so items that never received data
    /// are not in it.
    /// </summary>
    static private List<ActiveTipsItem> items = new List<ActiveTipsItem>();
    private menu.MenuItem mDatas;
    private UISprite Icon;

    void Awake()
    {
        Icon = transform.GetComponent<UISprite>();
    }

    public void SetInfo(menu.MenuItem _data)
    {
        mDatas = _data;      
        // The sprite name is the numeric icon id written as text.
        Icon.spriteName = _data.iconId.ToString();
        current = this;
        if (!items.Contains(this))
        {
            items.Add(this);
        }
    }

    void OnDestroy()
    {
        items.Remove(this);
        if (current == this)
        {
            current = null;
        }
    }
   
    void OnPress(bool ispress)
    {
        if (ispress)
        {
            ActiveTips.OpenPanel();
            MessageSendManager.Instance().SendProto1453(mDatas.menuId);
        }
        else
        {
            ActiveTips.ClosePanel();
        }
    }

    void DestroyData()
    {
        ActiveTips.DestroyItem(gameObject);
    }

    public static void DestroyActive(int mendId)
    {
        // Walks from the end and rechecks the bound on each step, so removals from items during
        // the walk cannot skip an entry or read past the end.
        for (int i = items.Count - 1; i >= 0; i--)
        {
            if (i < items.Count && items[i].mDatas.menuId == mendId)
            {
                items[i].DestroyData();
            }
        }
    }

}
