/*
 * Shows one role icon in the tech role list, named and parented by whether the player owns that
 * actor.
 */
using UnityEngine;

public class BuildTechRoleItem : MonoBehaviour
{
	private UIPanel mGreyPanel;

	private UISprite mIcon;

	private GameObject mBg;

	private void Awake()
	{
		this.mGreyPanel = base.gameObject.GetComponentInChildren<UIPanel>();
		this.mIcon = base.gameObject.transform.FindChild("Icon").GetComponent<UISprite>();
		this.mBg = base.gameObject.transform.FindChild("BG").gameObject;
	}

	/// <summary>
	/// Owned actors (m_OwnNumber &gt; 0) keep icon and BG under the item and get names starting
	/// with "0". Others move them under the child UIPanel and get "1", so id 12 becomes "012" or
	/// "112". Toggling the object off and on reruns its OnDisable and OnEnable after the
	/// reparenting.
	/// </summary>
	public void InitItem(int id)
	{
		ActorData actorData = ActorDataManager.Instance().GetActorData(id);
		this.mIcon.spriteName = actorData.m_ResID + string.Empty;
		if (actorData.m_OwnNumber > 0)
		{
			this.mIcon.transform.parent = base.transform;
			this.mBg.transform.parent = base.transform;
			base.gameObject.SetActive(false);
			base.gameObject.SetActive(true);
			base.gameObject.name = "0" + actorData.m_ID;
		}
		else
		{
			this.mIcon.transform.parent = this.mGreyPanel.gameObject.transform;
			this.mBg.transform.parent = this.mGreyPanel.gameObject.transform;
			base.gameObject.SetActive(false);
			base.gameObject.SetActive(true);
			base.gameObject.name = "1" + actorData.m_ID;
		}
	}
}
