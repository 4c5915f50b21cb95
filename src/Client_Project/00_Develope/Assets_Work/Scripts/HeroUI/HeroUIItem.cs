/*
 * Shows one hero portrait cell with head icon, quality frame, level and star count, and highlights
 * the last clicked cell. Init collects the star objects and hooks the click, and SetInfo fills the
 * cell from LevelSelectData. A static reference to the last clicked item lets each click restore
 * the previous cell's normal background.
 */
using UnityEngine;

public class HeroUIItem : BaseUI
{
    //UI控件
    private UISprite sp_Head;
    private UISprite sp_ItemBg;
    private UISprite sp_Quality;
    private UILabel lb_Level;
    private GameObject go_RedPoint;
    /// <summary>
    /// Filled in Init from the Star object's children in order; extra children are ignored, while
    /// fewer than MAX_STARS children leave null entries that SetStar would touch.
    /// </summary>
    private GameObject[] go_stars = new GameObject[ActorData.MAX_STARS];

    /// <summary>
    /// Shared across all items so a click can restore the previous cell's normal background.
    /// </summary>
    public static HeroUIItem lastClickItem;

    public string id;

    public void SetInfo(LevelSelectData data)
    {
        UIInit("UIGameObject");
        if (data == null)
        {
            return;
        }
        //设置头像，质量，等级，星级
        sp_Head.spriteName = data.m_Icon.ToString();
        sp_Quality.spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
        sp_ItemBg.spriteName = "HeroHeadBg";
        lb_Level.text = data.GetLevel().ToString();
        SetStar(data.GetStar());
        this.id = data.m_ResID;

    }

    /// <summary>
    /// 刷新英雄等级或阶级
    /// </summary>
    /// <param name="data"></param>
    public void FreshLevel(LevelSelectData data)
    {
        // Updates only the quality frame and level; the icon, stars and id stay as SetInfo set
        // them.
        sp_Quality.spriteName = UtilTools.GetHeadBGByQulity(data.GetQulity());
        lb_Level.text = data.GetLevel().ToString();
    }
    /// <summary>
    /// 设置星级
    /// </summary>
    /// <param name="star"></param>
    private void SetStar(int star)
    {
        for (int i = 0; i < go_stars.Length; i++)
        {
            // Shows the first star objects, e.g. 3 activates indices 0 to 2 and hides the rest.
            go_stars[i].SetActive(i < star);
        }
    }

    /// <summary>
    /// 点击哪个item，哪个item高亮
    /// </summary>
    /// <param name="obj"></param>
    public void OnClickItemBg(GameObject obj)
    {

        sp_ItemBg.spriteName = "HeadBg_0";
        // Unity's bool check is also false for a destroyed item, so a stale reference is skipped;
        // clicking the same item twice keeps it highlighted.
        if (lastClickItem&&lastClickItem!=this)
        {
            lastClickItem.sp_ItemBg.spriteName = "HeroHeadBg";
        }
        lastClickItem = this;
    }

    public override void Init()
    {
        sp_Head = this.GetProperty<UISprite>("Head");
        sp_ItemBg = GetComponent<UISprite>();
        sp_Quality = this.GetProperty<UISprite>("Quality");
        lb_Level = this.GetProperty<UILabel>("Level");
        go_RedPoint = GetProperty("RedPoint");
        GameObject go_Star = this.GetProperty("Star");
        Transform star = go_Star.transform;
        int i= 0;
        foreach (Transform item in star)
        {
            if ( i < ActorData.MAX_STARS)
            {
                go_stars[i] = item.gameObject;
            }
            i++;
        }
        UIEventListener.Get(this.gameObject).onClick = OnClickItemBg;
    }
}
