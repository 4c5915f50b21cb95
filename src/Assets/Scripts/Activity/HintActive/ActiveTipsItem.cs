using UnityEngine;

public class ActiveTipsItem : MonoBehaviour 
{
    static private ActiveTipsItem current;//当前对象
    private menu.MenuItem mDatas;
    private UISprite Icon;

    void Awake()
    {
        Icon = transform.GetComponent<UISprite>();
    }

    public void SetInfo(menu.MenuItem _data)
    {
        mDatas = _data;      
        Icon.spriteName = _data.iconId.ToString();
        current = this;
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
        if (current != null && current.mDatas.menuId == mendId)
        {
            current.DestroyData();
        }
    }

}
