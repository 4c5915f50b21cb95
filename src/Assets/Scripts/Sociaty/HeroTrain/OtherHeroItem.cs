/*
 * Shows another guild member's name, level and icon; a click stores the item as the selected
 * member in SociatyHeroTrainUIData and sends request 1903 with that member's role ID.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class OtherHeroItem : MonoBehaviour
{
    private UILabel mName;
    private UILabel mLevel;
    private UISprite mIcon;
    public herotrain.HeroTrainRoleItem mData;

    private void Awake()
    {
        this.mName = base.transform.FindChild("Name").GetComponent<UILabel>();
        this.mLevel = base.transform.FindChild("Level").GetComponent<UILabel>();
        this.mIcon = base.transform.FindChild("Icon").GetComponent<UISprite>();
        base.transform.FindChild("Button").gameObject.AddComponent<UIEventListener>().onClick = new UIEventListener.VoidDelegate(this.OnClickItem);
    }

    public void Init(herotrain.HeroTrainRoleItem data)
    {
        this.mData = data;
        this.mName.text = data.name;
        this.mLevel.text = "LV." + data.roleLevel;
        this.mIcon.spriteName = data.icon + string.Empty;
    }

    /// <summary>
    /// mSelectOtherItem is set here because OtherHeroSpeedMainItem reads this member's roleId from
    /// it when one of the member's heroes is clicked.
    /// </summary>
    private void OnClickItem(GameObject obj)
    {
        SociatyHeroTrainUIData.Instance().mSelectOtherItem = this;
        MessageSendManager.Instance().SendProto1903(this.mData.roleId);
    }
}
