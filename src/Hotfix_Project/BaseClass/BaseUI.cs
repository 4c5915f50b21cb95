/*
 * Base for panels that collect their tagged children by name before running a subclass's Init.
 * UIInit gathers every child transform, inactive ones included, whose tag equals BaseTag into a
 * name map. It calls Init while that map exists, then drops the map and sets isInit so later calls
 * do nothing. GetProperty reads that map, so it only works inside Init, because before and after
 * that the map is null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public abstract class BaseUI : MonoBehaviour
{
	private bool isInit;

	private Dictionary<string, GameObject> UI;

	public  abstract void Init();

    public void UIInit(string BaseTag = "UIGameObject")
	{
		if (!isInit)
		{
			UI = new Dictionary<string, GameObject>();
			Transform[] UITransform = this.GetComponentsInChildren<Transform>(true);
			for (int i = 0, max = UITransform.Length; i < max; i++)
			{
				if (UITransform[i].tag.Equals(BaseTag))
				{
					// On a duplicate name the first object wins and the later one is logged and
					// skipped.
					if (UI.ContainsKey(UITransform[i].name))
					{
						Debug.LogError(UITransform[i]);
						continue;
					}
					UI.Add(UITransform[i].name, UITransform[i].gameObject);
				}
			}
			Init();
			UI.Clear();
			UI = null;
			isInit = true;
		}
	}

	public T GetProperty<T>(string InpropertyName) where T : MonoBehaviour
	{
		if (UI.ContainsKey(InpropertyName))
		{
			return UI[InpropertyName].GetComponent<T>();
		}
		return null;
	}
	public GameObject GetProperty(string InpropertyName)
	{
		if (UI.ContainsKey(InpropertyName))
		{
			return UI[InpropertyName];
		}
		return null;
	}

	/// <summary>
	/// Looks up a direct or path child of tran and returns null when tran, the child or the
	/// component is missing.
	/// </summary>
	public T FindChild<T>(Transform tran, string name) where T : MonoBehaviour
	{
		if (tran != null)
		{
			tran = tran.FindChild(name);
			return tran == null ? null : tran.GetComponent<T>();
		}
		return null;
	}

	/// <summary>
	/// Hides the panel and plays the "ButtonOK" sound; subclasses may override it.
	/// </summary>
	protected virtual void OnClickCloseBtn(GameObject go)
	{
		this.gameObject.SetActive(false);
        AudioManager.Instance().PlayUIAudio("ButtonOK");
	}
    
}
