/*
 * Fills a reward panel's slots from ActivityPackageManager.DList, six at most per call.
 */
using UnityEngine;
public class PackageManager : MonoBehaviour
{
    private static PackageManager _instance;
    public PackageManager()
    {
    }
    public static PackageManager Instance
    {
        get
        {
            // Unity's null check also treats a destroyed instance as missing. An existing scene
            // object is searched for first, and failing that a new object named PackageManager is
            // created.
            if (!_instance)
            {
                _instance = FindObjectOfType(typeof(PackageManager)) as PackageManager;

                if (!_instance)
                {
                    GameObject container = new GameObject();
                    container.name = "PackageManager";
                    _instance = container.AddComponent(typeof(PackageManager)) as PackageManager;
                }
            }

            return _instance;
        }
    }

    public void InitPackageDatas(GameObject _Parent)
    {
        // All children are hidden first, which expects them to be named Package1 to PackageN, with
        // N the child count.
        for (int i = 1; i <= _Parent.transform.childCount; i++)
        {
            GameObject _Package = _Parent.transform.FindChild("Package" + i).gameObject;
            _Package.SetActive(false);
        }
        int num = ActivityPackageManager.Instance.DList.Count;

        // Example: with 8 entries, 6 slots are filled and the last 2 stay in DList until the next
        // GetPackageInfo clears it.
        if (num > 6)
        {
            num = 6;
        }
        for (int i = 1; i <= num; i++)
        {
            GameObject _Package = _Parent.transform.FindChild("Package" + i).gameObject;
            _Package.SetActive(true);
            PackageGoods _PackageItem = _Package.GetComponent<PackageGoods>();
            if (_PackageItem == null)
            {
                _PackageItem = _Package.AddComponent<PackageGoods>();
            }
            _PackageItem.SetInfo();
        }

    }
}
