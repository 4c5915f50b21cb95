/*
 * Toggles a child "Gou" marker to show whether this tier button is picked, looking the child up on
 * first use.
 */
using UnityEngine;

public class ArtifaceButton : MonoBehaviour
{

	private GameObject mSelect;

	/// <summary>
	/// Tier number (1, 2 or 3) assigned by ArtifactUI.
	/// </summary>
	public int mType = 0;

	public void SetSelect()
	{
        if (mSelect == null)
		{
			mSelect = transform.FindChild("Gou").gameObject;
		}

		mSelect.gameObject.SetActive(true);
	}

	public void UnSelect()
	{
        if (mSelect == null )
		{
			mSelect = transform.FindChild("Gou").gameObject;
		}

		mSelect.gameObject.SetActive(false);
	}

}
