/*
 * Lists pushed operating-activity entries in a scroll view, with one ActiveSendItem row per entry
 * in the static mData. mData must be assigned before the panel is enabled, or the panel closes
 * itself at once. Rows are built from a template child and kept in mList across openings. Each
 * OnEnable grows the list as needed, hides surplus rows and re-initialises the visible ones.
 */
using UnityEngine;
using System.Collections.Generic;
public class ActiveSendUI : MonoBehaviour {
	private GameObject mTemplentItem;
	private UIScrollView      mScrollerView;
	private Transform	mParent;
	public static operate_active.C1370_OperateActivePushRespMessage mData;
	private List<ActiveSendItem> mList;
	
	private void Awake()
	{
		mScrollerView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
		mParent = mScrollerView.gameObject.transform.FindChild("Table");
		mTemplentItem = transform.FindChild("Scroll View/Table/UIItem").gameObject;
		UIEventListener.Get(transform.FindChild("Close").gameObject).onClick = OnClickClose;
		mList = new List<ActiveSendItem>();
	}
	private void OnClickClose(GameObject obj)
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_ActiveSend, false, true);
	}
	private void OnEnable()
	{
		if(mData == null)
		{
			UIManager.Instance().CloseUI(GAMEUI.UI_ActiveSend, false, true);
			return;
		}
		// On the first opening the template itself becomes the last row, and len clones are made
		// before it. With 3 entries, len is 2, giving two clones plus the template, so 3 rows.
		int len = mData.pushItems.Count-1;
		if(mList.Count == 0)
		{
			if(len == 0)
			{
				mList.Add(mTemplentItem.AddComponent<ActiveSendItem>());
			}else{
				for(int i = 0; i < len; i++)
				{
					GameObject obj = Instantiate(mTemplentItem,mTemplentItem.transform.position,mTemplentItem.transform.rotation) as GameObject;
					obj.transform.parent = mParent;
					obj.transform.localPosition = Vector3.zero;
					obj.transform.localEulerAngles = Vector3.zero;
					obj.transform.localScale = Vector3.one;
					mList.Add(obj.AddComponent<ActiveSendItem>());
				}
				mList.Add(mTemplentItem.AddComponent<ActiveSendItem>());
			}
		}
		// On later openings, clones are added only when entries outnumber the existing rows.
		for(int i = mList.Count; i < mData.pushItems.Count; i++)
		{
			GameObject obj = Instantiate(mTemplentItem,mTemplentItem.transform.position,mTemplentItem.transform.rotation) as GameObject;
			obj.transform.parent = mParent;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localEulerAngles = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			mList.Add(obj.AddComponent<ActiveSendItem>());
		}
		for(int i = 0; i < mList.Count; i++)
			mList[i].gameObject.SetActive(i < mData.pushItems.Count);
		for(int i = 0; i < mData.pushItems.Count; i++)
			mList[i].Init(mData.pushItems[i]);
		mScrollerView.ResetPosition();
	}
}
