/*
 * Holds references to five named child objects, filled by Init, which must run before they are
 * read; ConvertScrollInfo carries no data.
 */
using UnityEngine;


public class ConvertScrollInfo
{

}

public class ConvertScroll : MonoBehaviour
{
	public ConvertScrollInfo _info;
	public GameObject GoldNumber;
    public GameObject CriticalMultiple;
    public GameObject DiamondNumber;
	public GameObject DiamondIcon;
    public GameObject DiamondExpend;
	
    public void Init()
    {
	    _info = new ConvertScrollInfo();

	    GoldNumber = transform.FindChild("GoldNumber").gameObject;
	    DiamondIcon = transform.FindChild("DiamondIcon").gameObject;
        CriticalMultiple = transform.FindChild("CriticalMultiple").gameObject;
	    DiamondNumber = transform.FindChild("DiamondNumber").gameObject;
	    DiamondExpend = transform.FindChild("DiamondExpend").gameObject;
    }
}
