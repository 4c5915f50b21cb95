/*
 * Shows or hides this object's first child each frame, depending on whether the parent list item
 * lies within the clip region of the UIPanel two levels up, after allowing for the panel's scroll
 * offset.
 */
using UnityEngine;

public class ArenaRewardsEffectShow : MonoBehaviour {

	private Rect m_Rect = new Rect();
	private Rect m_ParentRect = new Rect();
	void Awake()
	{
		m_Rect.width = transform.parent.FindChild("Panel/Sprite").GetComponent<UISprite>().width;
		m_Rect.height = transform.parent.FindChild("Panel/Sprite").GetComponent<UISprite>().height;
		// Width and height are set before center because assigning Rect.center moves the origin
		// and keeps the current size.
		m_Rect.center = transform.parent.localPosition;
		UIPanel panel = transform.parent.parent.GetComponent<UIPanel>();
		m_ParentRect.width = panel.baseClipRegion.z;
		m_ParentRect.height = panel.baseClipRegion.w;
		m_ParentRect.center = Vector2.zero;
	}

	void Update()
	{
		Vector3 local = transform.parent.localPosition;
		UIPanel panel = transform.parent.parent.GetComponent<UIPanel>();
		m_Rect.center = new Vector2(local.x,local.y) - panel.clipOffset;
		//判断是否不能看到
		if(UtilTools.IsRectInRect (m_Rect,m_ParentRect))
			transform.GetChild(0).gameObject.SetActive(true);
		else
			transform.GetChild(0).gameObject.SetActive(false);
	}
}
