/*
 * Drives a guild menu. Awake wires eleven buttons to handlers and maps eight hint IDs to their
 * red-dot objects. On screens wider than 1024 UI units, it also enlarges the menu. Most handlers
 * send a request or raise a SociatyUIData flag rather than opening screens themselves. Update
 * answers flag 1048576 by rebuilding every red dot from SociatyUIData's list of active hint IDs.
 * It then clears the flag, so the work runs once per signal.
 */
using System.Collections.Generic;
using UnityEngine;

public class SociatyFunctionUI : MonoBehaviour
{
	Dictionary<int,GameObject> mRedPoint;
	bool mInitOver;

	void Awake()
	{
		GameObject obj = transform.FindChild("Scroll View/Container").gameObject;
		obj.transform.FindChild("SheTuanFuBen").gameObject.AddComponent<UIEventListener> ().onClick = OnClickEnterSheTuanFuBen;
		obj.transform.FindChild("Shop").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterShop;
		obj.transform.FindChild("GongGaoPai").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterGongGao;
		obj.transform.FindChild("HongBao").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterHongBao;
		obj.transform.FindChild("YongBingYingDi").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterYongBingYingDi;
		obj.transform.FindChild("DaTing").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterDaTing;
		obj.transform.FindChild("SheTuanZhan").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterSheTuanZhan;
		obj.transform.FindChild("YanJiuSuo").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterYanJiuSuo;
		obj.transform.FindChild("XunLianSuo").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterXunLianSuo;
		obj.transform.FindChild("KuangDong").gameObject.AddComponent<UIEventListener>().onClick = OnClickEnterKuangDong;
		obj.transform.FindChild("TaLuoPai").gameObject.AddComponent<UIEventListener>().onClick = OnClickTaLuoPai;

		// Dictionary.Add throws if two hint IDs are equal, so each ID constant must be distinct.
		// mInitOver keeps Update from running before this map exists.
		mRedPoint = new Dictionary<int, GameObject>();
		mRedPoint.Add(HintManager.Hint_Sociaty_ID,obj.transform.FindChild("DaTing/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Gold_Miner_ID,obj.transform.FindChild("KuangDong/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Guild_Luck_ID,obj.transform.FindChild("HongBao/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Tarot_ID,obj.transform.FindChild("TaLuoPai/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Guild_Tech,obj.transform.FindChild("YanJiuSuo/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Guild_Copy,obj.transform.FindChild("SheTuanFuBen/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Guild_Mercenary,obj.transform.FindChild("YongBingYingDi/RedPoint").gameObject);
		mRedPoint.Add(HintManager.Hint_Guild_Hero_Train,obj.transform.FindChild("XunLianSuo/RedPoint").gameObject);
		mInitOver = true;


		UIRoot frame = UIManager.Instance().GetUIRoot().GetComponent<UIRoot>();
		float frameScale = (float)frame.activeHeight / (float)Screen.height;
		
		
		// This is the same formula as SociatyBGMove's travel limit; a negative value means the
		// screen is wider than 1024 UI units. Example: a width of 1400 units gives 1400/1024+0.005
		// ≈ 1.372 for x, while y is capped at 1.15.
		float x = (1024 - Screen.width * frameScale) / 2 - 1;		
		if(x < 0)
		{
			Vector3 scal = base.transform.localScale;
			scal.x = scal.y = Mathf.Abs((Screen.width * frameScale) / 1024) + 0.005f;
			if(scal.y >= 1.15f)
				scal.y = 1.15f;
			base.transform.localScale = scal;
		}
		
	}
	
	void OnEnable()
	{

	}
	
	
	void OnClickEnterSheTuanFuBen(GameObject obj)
	{
		MessageSendManager.Instance().Send2000Proto();
	}
	
	void OnClickEnterShop(GameObject obj)
	{		
		// Clearing the static switch stops SociatyBGMove from starting swipe slides after the shop
		// is opened.
		SociatyBGMove.sTextureCanMove = false;
		MessageSendManager.Instance().SendShopDetail(6, true);
        SociatyUIData.Instance().SetFlag(32, 0);
		UIManager.Instance().ShowUI(GAMEUI.UI_SHOP,HidenUIType.NO);
		SociatyUIData.Instance().SetFlag(4194304,0);
	
	}
	
	void OnClickEnterGongGao(GameObject obj)
	{
		// Setting sType to 1 means SociatyChangeInfoPanel, when next enabled, shows the stored
		// notice read-only instead of the edit form.
		SociatyChangeInfoPanel.sType = 1;
		SociatyUIData.Instance().SetFlag(16,0);
	}
	
	void OnClickEnterHongBao(GameObject obj)
	{
		SocialRedPackUIData.Instance().SendRPUiMsg(RP_MSG.MAIN_INIT);
	}
	
	void OnClickEnterYongBingYingDi(GameObject obj)
	{
		MessageSendManager.Instance().SendProto922();
	}
	
	void OnClickEnterDaTing(GameObject obj)
	{
		SociatyUIData.Instance().SetFlag(1,0);
	}
	
	void OnClickEnterSheTuanZhan(GameObject obj)
	{
		PopMsgData.Instance().ShowPopMsg(TextIndex.SOCIATYDETAILINFOPANEL_39_0,Color.red,2.0f);
	}
	
	void OnClickEnterYanJiuSuo(GameObject obj)
	{
		MessageSendManager.Instance().Send950Proto();
	}
	
	void OnClickEnterXunLianSuo(GameObject obj)
	{
		MessageSendManager.Instance().SendProto1900();
	}
	
	void OnClickEnterKuangDong(GameObject obj)
	{
		MessageSendManager.Instance().SendProto0931();
		SociatyUIData.Instance().SetFlag(4194304,0);
	}
	
	void OnClickTaLuoPai(GameObject obj)
	{
		MainUIData.Instance().EnterTarotUI();
		SociatyUIData.Instance().SetFlag(4194304,0);
	}

	void Update()
	{
		if(SociatyUIData.Instance().CheckFlag(1048576,0) && mInitOver == true)
		{
			// The keys are copied into a list so they can be indexed by position. Each dot is
			// shown only if its ID turns up in a linear scan of SociatyUIData.mRedPoint; otherwise
			// it is hidden, so dots whose IDs are absent are switched off rather than left on.
			List<int> keys = new List<int>(mRedPoint.Keys);
			bool temp = false;
			
			for(int j=0;j<mRedPoint.Count;j++)
			{
				for(int i=0;i<SociatyUIData.Instance().mRedPoint.Count;i++)
				{
					if(SociatyUIData.Instance().mRedPoint[i] == keys[j])
					{
						temp = true;
						break;
					}
				}
								
				if(temp == true)	
				{
					mRedPoint[keys[j]].gameObject.SetActive(true);
				}
				else
				{
					mRedPoint[keys[j]].gameObject.SetActive(false);
				}
			
				// The reset keeps a match for one key from carrying over to the next.
				temp = false;
			}
			
			SociatyUIData.Instance().ClearFlag(1048576,0);
			
		}		
	}
	
}
