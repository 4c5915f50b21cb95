/*
 * Builds the vertical list of target buttons from ServerTargetDatasManager.TargetIdList each time
 * the panel is enabled. If the number of ids matches the buttons it already has, they are rebound
 * in place; otherwise all buttons are destroyed and created again from the loaded prefab. The
 * all-award button is placed under the last entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class ServenTargetListItemManager : MonoBehaviour {
    GameObject mListObj;
    GameObject mAllAward;
    private List<GameObject> objList = new List<GameObject>();

    void Awake()
    {
        // Loads the button prefab once when the component is created; InstanceObj copies it for
        // each target.
        mListObj = ResManager.Instance().LoadUIDataAssetBundleImmediately(TextManager.GetUIDataPath("UI/UIData/UI_ActivityListButton")) as GameObject;
        mAllAward = transform.FindChild("AllAward").gameObject;
    }
    void OnEnable()
    {
        UpdateObjData();
    }

    void UpdateObjData()
    {
        // When the count of ids equals the count of buttons, the existing buttons are rebound to
        // the ids by index, even if the ids themselves have changed.
        if (ServerTargetDatasManager.Instance().TargetIdList.Count - objList.Count == 0)
        {
            for (int i = 0; i < objList.Count; i++)
            {
                Data(objList[i], i);
            }
        }
        else
        {
            for (int i = 0; i < objList.Count; i++)
            {
                GameObject.Destroy(objList[i]);
            }
            objList.Clear();
            InstanceObj();
        }
    }

    /// <summary>
    /// Buttons are placed 68 units apart going down: the first at y 0, the third at y -136. With
    /// existDoneNumAward 1, the all-award button goes 68 below the last one, at y -204 for three
    /// targets. If the id list is empty, no buttons are made and the all-award button keeps its
    /// previous state.
    /// </summary>
    void InstanceObj()
    {
        for (int i = 0; i < ServerTargetDatasManager.Instance().TargetIdList.Count; i++)
        {
            GameObject _objItem = GameObject.Instantiate(mListObj) as GameObject;
            _objItem.transform.parent = transform;
            _objItem.transform.localScale = Vector3.one;
            objList.Add(_objItem);
            if (i == 0)
            {
                _objItem.transform.localPosition = Vector3.zero;
            }
            else
            {
                GameObject _objItemTemp = objList[i - 1];
                _objItem.transform.localPosition = new Vector3(_objItemTemp.transform.localPosition.x, _objItemTemp.transform.localPosition.y - 68, _objItemTemp.transform.localPosition.z);
            }
            Data(_objItem, i);
            if (i == ServerTargetDatasManager.Instance().TargetIdList.Count - 1)
            {
                if (ServerTargetDatasManager.Instance().existDoneNumAward == 1)
                {
                    GameObject _objItemTemp = objList[objList.Count - 1];
                    mAllAward.SetActive(true);
                    mAllAward.transform.localPosition = new Vector3(_objItemTemp.transform.localPosition.x, _objItemTemp.transform.localPosition.y - 68, _objItemTemp.transform.localPosition.z);
                }
                else
                {
                    mAllAward.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Adds the list item script to the button if the prefab has none, then binds it to the id at
    /// the same index.
    /// </summary>
    void Data(GameObject obj, int index)
    {
        if (ServerTargetDatasManager.Instance().TargetIdList != null)
        {
            ServenTargetListItem _playerItem = obj.GetComponent<ServenTargetListItem>();
            if (_playerItem == null)
            {
                _playerItem = obj.AddComponent<ServenTargetListItem>();
            }
            _playerItem.SetInfo(ServerTargetDatasManager.Instance().TargetIdList[index]);
        }
    }
}
