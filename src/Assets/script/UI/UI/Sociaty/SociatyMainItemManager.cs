/*
 * Refreshes the guild hall's member rows each time the object is enabled. It counts the members in
 * HaveSociatyUIData and clones the first child until six rows exist. It then shows only as many
 * rows as there are members and passes Count - 1 to the wrap base's Init. UpdateItem binds each
 * row to the member at its index through a SociatyMemberItem, which it adds on first use.
 */
using UnityEngine;

//公会大厅的成员列表: HaveSociatyUI 关了再开它来刷新, 每格显示 HaveSociatyUIData.mServerMembersList 的一个成员
public class SociatyMainItemManager : UIWrapContent
{
    private int Count;
    private int MaxSize = 6;
    private GameObject TempObj;//用来参照物体

    void OnEnable()
    {
        Count = HaveSociatyUIData.Instance().mServerMembersList == null ? 0 : HaveSociatyUIData.Instance().mServerMembersList.Count;
        itemSize = 88;

        //补齐
        if (TempObj == null)
        {
            TempObj = transform.GetChild(0).gameObject;
        }
        // Counts up from the children already present, so with 2 rows 4 clones are made, and none
        // once six exist.
        for (int num = transform.childCount; num < MaxSize; num++)
        {
            GameObject go = Instantiate(TempObj, TempObj.transform.position, TempObj.transform.rotation) as GameObject;
            go.transform.parent = transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localEulerAngles = Vector3.zero;
            go.transform.localScale = Vector3.one;
        }

        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(i < Count);
        }
        Init(Count - 1);
    }

    protected override void UpdateItem(Transform item, int index)
    {
        if (HaveSociatyUIData.Instance().mServerMembersList.Count > index)
        {
            SociatyMemberItem comm = item.gameObject.GetComponent<SociatyMemberItem>();
            if (comm == null)
            {
                comm = item.gameObject.AddComponent<SociatyMemberItem>();
            }
            comm.Init(HaveSociatyUIData.Instance().mServerMembersList[index]);
        }
    }
}
