using UnityEngine;

/// <summary> the panel that holds the name/function boards of the buildings of another player's city </summary>
public class OtherBuildFunctionPanel : MonoBehaviour
{
    public static OtherBuildFunctionPanel _instance;

    void Awake()
    {
        _instance = this;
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
    }
}
