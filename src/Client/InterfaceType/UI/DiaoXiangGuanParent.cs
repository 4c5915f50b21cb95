/*
 * Shows one page of up to four venue entries. Awake adds a DiaoXiangGuan to the children named 0
 * to 3, and Init fills them from the data manager and hides the unused entries.
 */
using UnityEngine;

public class DiaoXiangGuanParent : MonoBehaviour
{
    DiaoXiangGuan[] Arr = new DiaoXiangGuan[4]; // 有四个关卡选项
    void Awake()
    {
        for (int i = 0; i < Arr.Length; i++)
        {
            Arr[i] = transform.FindChild(i.ToString()).gameObject.AddComponent<DiaoXiangGuan>();//关卡选项细节添加
        }
    }

    public void Init(int index)
    {
        int subIndex = 0;
        // Page p covers zero-based venues 4p to 4p+3, fetched by ids i+1. For example, page 1 with
        // 6 venues shows ids 5 and 6 and hides two entries.
        int indexCheck = index * 4;
        for (int i = indexCheck; i < indexCheck + 4; i++)//根据index分页显示
        {
            if (i >= DiaoXiangDataManager.Instance().GetGuanCount())
            {
                break;
            }
            Arr[subIndex].Init(DiaoXiangDataManager.Instance().GetDiaoXiangGuanData(i+1));
            Arr[subIndex].gameObject.SetActive(true);
            subIndex++;
        }

        for (int i = subIndex; i < Arr.Length; i++)
        {
            Arr[i].gameObject.SetActive(false);
        }

    }
}
