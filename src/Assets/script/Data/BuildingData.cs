/*
 * Singleton that keeps the building-list item objects and the spawned citizen components, and
 * prepares freshly loaded models for the building UI and the scene. Each Notify method takes a
 * loaded GameObject, adds components, and parents and positions it. NotifyBuildModelLoaded also
 * stores the item in mListBuildData. When the item's ID equals BuildingUI.sEndBuildID, it sets
 * flag (1, 0), which BuildingUI.Update polls to run RefreshUI and then clears.
 */
using UnityEngine;

public partial class BuildingUIData : Flagable
{
    static private BuildingUIData _instance;
	/// <summary>
	/// Tag index that BuildingUI selects on its next enable and then resets to 0. Only values 1 to
	/// 3 are used; any other value keeps the current tag.
	/// </summary>
	public static int mBuildEnterTag = 0;
	/// <summary>
	/// Build ID whose list item BuildingUI renames "0" and marks with quan. RefreshUI resets it to
	/// 0 after the first match.
	/// </summary>
	public static int mBuildID = 0;
    public NList<GameObject> mListBuildData = new NList<GameObject>();
    public NList<BuildingCitizen> m_Citizens = new NList<BuildingCitizen>();

    public BuildingUIData()
        : base() { }

    static BuildingUIData()
    {
    }

    public static BuildingUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new BuildingUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(HeadUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    public void NotifyBuildModelLoaded(GameObject obj, int id)
    {
        // The item is initialised from its BuildData, named after its build ID, and kept inactive
        // until BuildingUI.RefreshUI decides whether it shows.
        BuildingData data = obj.AddComponent<BuildingData>();
		BuildData buildata = BuildDataManager.Instance().GetBuildData((short)id);
        data.Init(buildata);
        obj.name = buildata.m_BuildID + string.Empty;
        obj.gameObject.SetActive(false);
        mListBuildData.Add(obj);
		// Matching sEndBuildID means this is the model for the last key InitBuildItem requested.
		if(buildata.m_BuildID == BuildingUI.sEndBuildID)
		{
			SetFlag(1, 0);
		}
    }

    public void NotifyBuildingCitizenLoaded(GameObject pCitizen)
    {
        // The citizen gets a "target" object under m_Targets. RefreshTarget runs once before the
        // citizen copies the target's local position and again after the citizen is set to y 0.2.
        Seeker seeker = pCitizen.AddComponent<Seeker>();
        BuildingCitizen citizen = pCitizen.AddComponent<BuildingCitizen>();

        pCitizen.transform.parent = SceneManager.Instance().m_Framers.transform;
        UtilTools.InitGameObject(pCitizen);

        m_Citizens.Add(citizen);

        ModeFlag flag = pCitizen.GetComponent<ModeFlag>();
        flag.m_bShowBakeShadow = true;

        GameObject target = new GameObject("target");

        target.transform.parent = SceneManager.Instance().m_Targets.transform;
        UtilTools.InitGameObject(target);
        citizen.target = target.transform;
        citizen.RefreshTarget();
        pCitizen.transform.position = new Vector3(
            pCitizen.transform.position.x,
            4,
            pCitizen.transform.position.z);
        pCitizen.transform.localPosition = citizen.target.transform.localPosition;
        pCitizen.transform.localPosition = new Vector3(pCitizen.transform.localPosition.x,
            0.2f, pCitizen.transform.localPosition.z);
        citizen.RefreshTarget();

        // Citizens are created but kept inactive when QulitySetter.s_RealShadow is false.
        if (!QulitySetter.s_RealShadow)
        {
            pCitizen.SetActive(false);
        }
    }

	public void NotifyBuildingLumberLoaded(GameObject pLumber, lumber.LumberItem data)
	{
		Seeker seeker = pLumber.AddComponent<Seeker>();
		BuildingLumber lumber = pLumber.AddComponent<BuildingLumber>();
		lumber.SetLumberData (data);
		pLumber.transform.parent = SceneManager.Instance ().m_Framers.transform;
		UtilTools.InitGameObject(pLumber);

		ModeFlag flag = pLumber.GetComponent<ModeFlag>();
		flag.m_bShowBakeShadow = true;

		GameObject target = new GameObject("target");

		target.transform.parent = SceneManager.Instance().m_Targets.transform;
		UtilTools.InitGameObject(target);
		pLumber.transform.position = new Vector3(
			pLumber.transform.position.x,
			4,
			pLumber.transform.position.z);
		pLumber.transform.localPosition = new Vector3(pLumber.transform.localPosition.x,
		                                              0.2f, pLumber.transform.localPosition.z);
		// Lumber is lifted the same way as citizens, to local y 0.2, and scaled to 1.5 on every
		// axis.
		pLumber.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
	}
}
