/*
 * Head nameplate for a building: ShowName fills the Name and Level labels from mBuild's name and
 * data level, then shows them with BG; CloseName hides all three. mBuild must be assigned first.
 */
using UnityEngine;

/// <summary>
/// 他人城中建筑头顶的名字牌: 选中时显示名字、等级和底图
/// </summary>
public class OtherBuildFunctionItem : MonoBehaviour
{
    public OtherBuildManager mBuild;

    public void ShowName()
    {
        transform.FindChild("Name").GetComponent<UILabel>().text = mBuild.mName;
        transform.FindChild("Level").GetComponent<UILabel>().text = UtilTools.GetLevelString(mBuild.mData.level);
        SetNameActive(true);
    }

    public void CloseName()
    {
        SetNameActive(false);
    }

    void SetNameActive(bool show)
    {
        // Includes inactive objects and searches every depth, so hidden parts are found again;
        // ShowName's FindChild looks only at direct children.
        Transform[] children = GetComponentsInChildren<Transform>(true);
        foreach (Transform child in children)
        {
            if (child.name.Equals("Name") || child.name.Equals("Level") || child.name.Equals("BG"))
            {
                child.gameObject.SetActive(show);
            }
        }
    }
}
