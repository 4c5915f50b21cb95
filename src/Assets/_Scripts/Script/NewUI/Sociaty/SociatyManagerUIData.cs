/*
 * Holds state that the guild management window shares across components: the flag values polled by
 * SociatyManagerUI, the current mode and row selections, and lists of row objects built from
 * loaded models.
 */
using UnityEngine;
using System.Collections.Generic;
using guild;

/// <summary>
/// Flag values passed with index 0 to CheckFlag, SetFlag and ClearFlag; each is a distinct single
/// bit.
/// </summary>
public enum SociatyManagerFlag
{
    ManagerFlag = 16,
    JoinFlag = 64,
    ServerFlag = 8
}
public class SociatyManagerUIData : Flagable {

    public SociatyManagerItem mSelectManagerItem;
    public SociatyJoinItem mSelectJoinItem;

    private static SociatyManagerUIData _instance = null;
    public const int CHANGE_CHECK = (int)SociatyManagerFlag.ServerFlag; //入会方式修改成功
    public const int RESET = (int)SociatyManagerFlag.JoinFlag;         //修改失败, 还原
    public int mType;//0管理 1入会审批

    public List<GameObject> mJoinList = new List<GameObject>();
    public List<GameObject> mManagerList = new List<GameObject>();

    /// <summary>
    /// Creates one shared instance on the first call, and every later caller gets that same object.
    /// </summary>
    public static SociatyManagerUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new SociatyManagerUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SociatyManagerUIData) + " as singleton!");
            }
        }
        return _instance;
    }
    /// <summary>
    /// Attaches a row component, fills it, hides the object and keeps it in mManagerList; the join
    /// version does the same with mJoinList.
    /// </summary>
    public void NotifySociatyManagerItemModelLoaded(GameObject obj, GuildMemberItem data)
    {
        SociatyManagerItem comm = obj.AddComponent<SociatyManagerItem>();
        comm.Init(data);
        comm.gameObject.SetActive(false);
        mManagerList.Add(obj);
    }
    public void NotifySociatyJoinItemModelLoaded(GameObject obj, GuildApplyItem data)
    {
        SociatyJoinItem comm = obj.AddComponent<SociatyJoinItem>();
        comm.Init(data);
        comm.gameObject.SetActive(false);
        mJoinList.Add(obj);
    }

}
