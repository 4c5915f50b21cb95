/*
 * On click, enters the level screen for chapterID with a button sound, but only when
 * DataManager.GetBattleOpen allows it; otherwise the click does nothing.
 */
using UnityEngine;

/// <summary>
/// 仓库物品界面-掉落副本
/// </summary>
public class DepotItemDetailChapterInfo : MonoBehaviour
{
    public int chapterID = 0;

    void OnClick()
    {
        if (DataManager.GetBattleOpen(chapterID))
        {
            //进入副本界面开始挑战
            MainUIData.Instance().EnterLevelUI(false, chapterID, true);

            AudioManager.Instance().PlayUIAudio("ButtonOK");
        }
    }
}
