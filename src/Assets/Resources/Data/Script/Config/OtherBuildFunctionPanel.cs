using UnityEngine;

/// <summary> the panel that holds the name/function boards of the buildings of another player's city </summary>
public class OtherBuildFunctionPanel : MonoBehaviour
{
    public static OtherBuildFunctionPanel _instance;

    void Awake()
    {
        _instance = this;
    }

    // OtherCityManager opens the panel once his buildings are placed: each gets its board, as BuildFunctionPanel.Start
    // gives the own city's buildings theirs
    void OnEnable()
    {
        foreach (OtherBuildManager b in OtherCityManager.sOtherCityManager.sOtherBuildManagerList)
        {
            if (b.mFunction == null && b.mFunctionTarget != null)
            {
                ResManager.Instance().LoadOtherBuildFunctionUIModel(TextManager.GetUIDataPath("UI/UIData/UI_BuildScreenUI"), b);
            }
        }
    }

    void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public void NotifyBuildFunctionModelLoaded(GameObject obj, OtherBuildManager b)
    {
        obj.transform.parent = transform;
        obj.transform.localScale = Vector3.one;
        b.mFunction = obj.AddComponent<OtherBuildFunctionItem>();
        b.mFunction.mBuild = b;
        b.mFunction.CloseName();
    }
}
