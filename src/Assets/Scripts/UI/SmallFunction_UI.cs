/*
 * Drives a small popup bar of function buttons. The template button opens the summon screen, and
 * clones of it are added for the equipment and talent functions once the hero's level reaches each
 * function's open level. OnEnable creates any newly unlocked buttons, lays them out in a row and
 * sets each button's red dot from MenuActivityData.InitHintId. mItems maps hint ids 41, 33 and 35
 * to red-dot objects, and the presence of 33 or 35 also records that the matching clone exists.
 * Each button hides the bar before opening its screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SmallFunctionUI : MonoBehaviour
{
	private UISprite mBG;
	private GameObject mTemp;
	private List<GameObject> mFunctions;
	private Dictionary<int, GameObject> mItems;
    /// <summary>
    /// The functions re-checked on each enable. Its length is compared with mFunctions.Count to
    /// tell whether any clone is still missing.
    /// </summary>
    private static int[] sCheckLevelOpenFunction = new int[] { (int)(DataManager.APP_SWITCH_TYPE.HERO_EQUIPPMENT), (int)(DataManager.APP_SWITCH_TYPE.HERO_TALENT) };

	void Awake()
	{
		mItems = new Dictionary<int, GameObject>();
		mBG = transform.FindChild("BG").GetComponent<UISprite>();
		mTemp = transform.FindChild("MainUI_library").gameObject;
		
		UIEventListener.Get(mTemp).onClick = OnClickTuQian;
            
		mFunctions = new List<GameObject>();
		mItems.Add(41, mTemp.gameObject.transform.FindChild("RedPoint").gameObject);
	}
	private void InitFunction(int type)
	{
		// Key 33 or 35 already in mItems means that function's clone was created, so repeated
		// enables do not duplicate it.
		if (((int)DataManager.APP_SWITCH_TYPE.HERO_EQUIPPMENT == type && mItems.ContainsKey(33)) || ((int)DataManager.APP_SWITCH_TYPE.HERO_TALENT == type && mItems.ContainsKey(35)))
		{
            return;
		}

		// The clone is reset to the bar's local origin; SetPostion then places it in the row.
		GameObject go = UnityEngine.Object.Instantiate(mTemp, mTemp.transform.position, mTemp.transform.rotation) as GameObject;
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		go.gameObject.SetActive(true);
		mFunctions.Add(go);
		if ((int)DataManager.APP_SWITCH_TYPE.HERO_EQUIPPMENT == type)
		{
			go.transform.name = "MainUI_shenqi";
			UIEventListener.Get(go).onClick = OnClickShenQi;
			UISprite s = go.GetComponent<UISprite>();
			s.spriteName = "ShenQiYangCheng";
			s.MakePixelPerfect();
			mItems.Add(33, go.gameObject.transform.FindChild("RedPoint").gameObject);
		}
		if ((int)DataManager.APP_SWITCH_TYPE.HERO_TALENT == type)
		{
			go.transform.name = "MainUI_DiaoXiang";
			UIEventListener.Get(go).onClick = OnClickDiaoXiang;
			UISprite s = go.GetComponent<UISprite>();
			s.spriteName = "917";
			s.MakePixelPerfect();
			mItems.Add(35, go.gameObject.transform.FindChild("RedPoint").gameObject);
		}
	}

	void OnClickDiaoXiang(GameObject obj)
    {
        gameObject.SetActive(false);
        UIManager.Instance().ShowUI(GAMEUI.UI_DiaoXiang, HidenUIType.NO);
	}

	void OnClickShenQi(GameObject obj)
    {
        gameObject.SetActive(false);
        UIManager.Instance().ShowUI(GAMEUI.UI_Artifact, HidenUIType.NO);
	}

	void OnClickTuQian(GameObject obj)
	{
        gameObject.SetActive(false);
		AudioManager.Instance().PlayUIAudio("ButtonOK");
        UIManager.Instance().CloseUI(GAMEUI.UI_BUILDING_FUNCTION, false, false);
        BuildingMoveUI.Close();
        SummonUIData.Instance().m_ForceRefresh = true;
        SummonUIData.Instance().m_SourceID = -1;
        UIManager.Instance().ShowUI(GAMEUI.UI_Summon, HidenUIType.NO);
	}

	void OnDestroy()
	{
		mItems.Clear();
	}
	void OnEnable()
	{
		// Creation is retried on every enable until both clones exist, so a function unlocked by a
		// later level-up appears the next time the bar opens.
		if (sCheckLevelOpenFunction.Length > mFunctions.Count)
		{
            int level = 0;
            for (int i = 0; i < sCheckLevelOpenFunction.Length; i++)
            {
                level = DataManager.GetAppSwitchOpenLevel((DataManager.APP_SWITCH_TYPE)sCheckLevelOpenFunction[i]);
                if (HeroData.s_heroData.m_Level >= level)
                {
                    InitFunction(sCheckLevelOpenFunction[i]);
                }
            }
			SetPostion();
		}
		// A red dot shows only when its hint id is in InitHintId, and it is re-evaluated on every
		// enable.
		foreach (KeyValuePair<int, GameObject> item  in mItems)
		{
			if (MenuActivityData.Instance().InitHintId.Contains(item.Key))
			{
				item.Value.SetActive(true);
			}
			else
			{
				item.Value.SetActive(false);
			}
		}
	}
	

	void SetPostion()
	{
		for (int i = 0; i < mFunctions.Count; i++)
		{
            // Clones sit at 84-unit steps right of the template. The second clone (i = 1) lands at
            // the template position plus (168, 0, 0).
            mFunctions[i].transform.localPosition = mTemp.transform.localPosition + mOffx * (i + 1);
		}
		// The background covers the template plus all clones: with two clones it is 84 * 3 = 252
		// wide.
		mBG.width = (int)mOffx.x * (mFunctions.Count + 1);
	}
    Vector3 mOffx = new Vector3(84, 0, 0);
}
