/*
 * Builds a horizontal list with one child per entry of LevelSelectDataManager.m_LevelSelectData.
 * Each child is bound to its entry through a MemberSelectUI2 component. InitByData stores the
 * count and calls InitGridItemGameObj. That method hides surplus children or clones the first
 * child to make up the shortfall, then calls UpdateItem for each of the first InCount children.
 */
using pvp_group;
using user_login;
using UnityEngine;

public class MemberSelectManager2 : MonoBehaviour
{    
    private int Count = 0;              // 总共得物品数量  
    private int RowCount = 0;           // 每行得数量  
    private GameObject mTemplet;
    private int m_selectIndex;

    public void InitGridItemGameObj(int InCount)
    {
        int curc = transform.childCount;

        // With enough children already, the first InCount stay shown and the rest are hidden;
        // nothing is destroyed.
        if (curc >= InCount)
        {
            for (int i = 0; i < curc; i++)
            {
                if (i >= InCount)
                {
                    if (transform.GetChild(i) != null)
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }
                else if (transform.GetChild(i) != null)
                {
                    if (InCount != 0)
                        transform.GetChild(i).gameObject.SetActive(true);
                    else
                        transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            //先将所有的设置为激活  
            for (int i = 0; i < curc; i++)
            {
                if (transform.GetChild(i) != null)
                {
                    transform.GetChild(i).gameObject.SetActive(true);
                }
            }

            //算出需要增加得数量  
            int addcount = InCount - curc;
            //处理位置  
            if (mTemplet == null)
            {
                // Growing needs at least one existing child to clone.
                mTemplet = transform.GetChild(0).gameObject;
            }

            for (int i = 0; i < addcount; i++)
            {
                GameObject _go = GameObject.Instantiate(mTemplet, mTemplet.transform.position, mTemplet.transform.rotation) as GameObject;
                _go.transform.parent = transform;
                // Clones are placed 85 units apart by child index, scaled to 0.9 and named by that
                // index, so a clone at index 4 sits at x = 340 and is named "4".
                _go.transform.localPosition = new Vector3((curc + i) * 85, 0, 0);
                _go.transform.localEulerAngles = Vector3.zero;
                _go.transform.localScale = Vector3.one * 0.9f;
                _go.name = (curc + i).ToString();
            }
        }

        // UpdateItem hides any index at or beyond Count, so Count must equal InCount here;
        // InitByData sets it before calling.
        for (int i = 0; i < InCount; i++) UpdateItem(transform.GetChild(i), i);
    }

    public void InitByData()
    {
        Count = LevelSelectDataManager.m_LevelSelectData.Count;
        InitGridItemGameObj(Count);
    }

    void UpdateItem(Transform item, int index)
    {
        index = Mathf.Abs(index);
        if (index >= Count)
        {
            item.gameObject.SetActive(false);
            return;
        }
        else
        {
            item.gameObject.SetActive(true);
            MemberSelectUI2 MemberSelectData = item.GetComponent<MemberSelectUI2>();
            if (MemberSelectData == null)
            {
                MemberSelectData = item.gameObject.AddComponent<MemberSelectUI2>();
            }
            LevelSelectData _select = LevelSelectDataManager.m_LevelSelectData[index];
            MemberSelectData.Init(_select);
        }
    }

    
}
