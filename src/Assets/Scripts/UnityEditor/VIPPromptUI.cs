/*
 * First-payment popup. Start caches widgets, wires the Button, Close and Tips clicks, and prepares
 * the tweens. Each enable sets FirstPayUIData.InFirstPay and replays the opening tween. Update
 * polls IsInitData, which the 1302 reply raises, then sets the button sprite by State, builds the
 * reward packages and clears the flag. The static SetPanelState lets package widgets show an item
 * info panel above themselves.
 */
using UnityEngine;

public class FirstPayUI : MonoBehaviour 
{
	GameObject mRechargeButton;
	GameObject mPackage;
	GameObject mCloseButton;
	UISprite mButtonText;
	TweenScale mOpenTweenScale;
	TweenScale mCloseTweenScale;
	TweenAlpha mCloseTweenAlp;
	GameObject mGoodsPanel;
	UILabel mGoodsDes;
	UILabel mGoodsName;
	UILabel mGoodsCount;
	GameObject[] mStars;

	/// <summary>
	/// Set in Start; until then SetPanelState does nothing.
	/// </summary>
	static FirstPayUI current;

	void Start()
	{
		current  = this;
		mRechargeButton = transform.FindChild("Button").gameObject;
		mPackage = transform.FindChild("Packages").gameObject;
		mCloseButton = transform.FindChild("Close").gameObject;
		mButtonText = mRechargeButton.transform.FindChild("Sprite").GetComponent<UISprite>();
		UIEventListener.Get(mRechargeButton).onClick += OnClickRecharge;
		UIEventListener.Get(mCloseButton).onClick += OnClickClose;
		
		UIEventListener.Get (transform.FindChild ("Tips").gameObject).onClick += OnClickTips;

		mGoodsPanel = transform.FindChild("ItemInfo").gameObject;
		mGoodsDes   = transform.FindChild("ItemInfo/InfoWindow/ExplainLabel").GetComponent<UILabel>();
		mGoodsName  = transform.FindChild("ItemInfo/InfoWindow/TypeLabel").GetComponent<UILabel>();
		mGoodsCount = transform.FindChild("ItemInfo/InfoWindow/GoodsNumber/NumberLabel").GetComponent<UILabel>();

		InitFirstPayUIPanel();

	}

	void InitFirstPayUIPanel()
	{
		// The first TweenScale becomes the opening tween and the second, if present, the closing
		// one.
		TweenScale[] scale = gameObject.GetComponents<TweenScale>();
		if (scale != null && scale.Length > 0)
		{
			mOpenTweenScale = scale[0];
			if (scale.Length > 1)
			{
				this.mCloseTweenScale = scale[1];
				mCloseTweenScale.enabled = false;
			}
		}
		
		mCloseTweenAlp = gameObject.GetComponent<TweenAlpha>();
		// The popup closes only when the fade ends, so the close animation finishes first.
		mCloseTweenAlp.AddOnFinished(CloseFirstPayUI);
		mCloseTweenAlp.enabled = false;
	}

	void UpdataPanel()
	{
		int goodID = 0;
		// The last hero-type goods in the award list wins; when there is none, goodID stays 0.
		for(int i=0;i<FirstPayUIData.Instance().condAwards.goodsList.Count;i++)
		{
			goods_base _goods = DataManager.Instance().GetGoodsFromID(FirstPayUIData.Instance().condAwards.goodsList[i].goodsId);
			//现在只有武将
			if(_goods.goodsType == goods_type.goods_type_hero)
			{
				goodID = _goods.id;
			}
		}

		goods_Hero _hero = (goods_Hero)DataManager.Instance().GetGoodsFromID(goodID);
		if(_hero != null)
		{
		}

	}

	
	void OnEnable()
	{
		// On the first activation OnEnable runs before Start, so the tween fields are still null
		// and OnClickOpenFirstPay changes nothing; later enables reset the tweens.
		FirstPayUIData.Instance().InFirstPay = true;
		OnClickOpenFirstPay();

	}
	void OnDisable()
	{
		FirstPayUIData.Instance().InFirstPay = false;
		MessageHandle.instance().UnRegisterMessage(1302, FirstPayUIData.Instance().OnMessage1302);
	}


	void Update()
	{
		// Each reply is handled once: clearing the flag makes later frames skip this until another
		// 1302 message raises it.
		if(FirstPayUIData.Instance().IsInitData == true)
		{
			SetButtonText();
			ActivityPackageManager.Instance.GetPackageInfo(FirstPayUIData.Instance().condAwards);
			PackageManager.Instance.InitPackageDatas(mPackage);
			FirstPayUIData.Instance().IsInitData = false;

			UpdataPanel();
		}
	}
	void OnClickOpenFirstPay()
	{
		if (mCloseTweenAlp != null)
		{
			this.mCloseTweenAlp.ResetToBeginning();
			this.mCloseTweenAlp.enabled = false;
			this.mCloseTweenScale.ResetToBeginning();
			this.mCloseTweenScale.enabled = false;		
		}
		
		if (mOpenTweenScale != null)
		{
			this.mOpenTweenScale.enabled = true;			
			this.mOpenTweenScale.ResetToBeginning();					
		}
	}

	void OnClickRecharge(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		// Any State other than 1 or 2 makes the click do nothing but play the sound.
		if(FirstPayUIData.Instance().State == 1)
		{
			MessageSendManager.Instance().SendProto1303();
		}
		else if(FirstPayUIData.Instance().State == 2)
		{
			GoToDataManager.Instance().RechargeUI(GAMEUI.UI_FIRSTPAY,0);
		}
	}
	void OnClickClose(GameObject obj)
	{
		AudioManager.Instance().PlayUIAudio("ButtonOK");
		if (mCloseTweenAlp != null)
		{
			this.mCloseTweenAlp.enabled = true;
			this.mCloseTweenAlp.ResetToBeginning();
			this.mCloseTweenScale.enabled = true;	
			this.mCloseTweenScale.ResetToBeginning();
		}
		else
		{
			CloseFirstPayUI();
		}
	}
	void CloseFirstPayUI()
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_FIRSTPAY, true, false);
	}

	void SetButtonText()
	{
		// The button sprite follows State; any other State value keeps the current sprite.
		if(FirstPayUIData.Instance().State == 1)
		{
			mButtonText.spriteName = "chongzhi_lingqu";
		}
		else if(FirstPayUIData.Instance().State == 2)
		{
			mButtonText.spriteName = "ShouChong_ChongZhi";
		}
	}

	public static void SetPanelState(bool _isPressed,string _name,string _desc,string _count,GameObject _obj)
	{
		if(current!=null)
		{
			current.SetGoodsPanelState(_isPressed,_name,_desc,_count,_obj);
		}
	}
	void SetGoodsPanelState(bool _isPressed,string _name,string _desc,string _count,GameObject _obj)
	{
		if(_isPressed)
		{
			mGoodsPanel.SetActive(true);
			// The panel takes the pressed widget's world position, then its local y goes up by
			// 120, so a local y of 50 ends at 170.
			mGoodsPanel.transform.position = _obj.transform.position;
			mGoodsPanel.transform.localPosition = new Vector3(mGoodsPanel.transform.localPosition.x,mGoodsPanel.transform.localPosition.y+120,mGoodsPanel.transform.localPosition.z);

			mGoodsName.text = _name;
			mGoodsDes.text  = _desc;
			mGoodsCount.text= _count;
		}
		else
		{
			mGoodsPanel.SetActive(false);
		}
	}

	void OnClickTips(GameObject obj)
	{
		int goodID = 0;
		// The search is the same as in UpdataPanel. The tip opens only when the chosen ID resolves
		// to a hero.
		for(int i=0;i<FirstPayUIData.Instance().condAwards.goodsList.Count;i++)
		{
			goods_base _goods = DataManager.Instance().GetGoodsFromID(FirstPayUIData.Instance().condAwards.goodsList[i].goodsId);
			//现在只有武将
			if(_goods.goodsType == goods_type.goods_type_hero)
			{
				goodID = _goods.id;
			}
		}
		
		goods_Hero _hero = (goods_Hero)DataManager.Instance().GetGoodsFromID(goodID);
		if(_hero != null)
		{
			UIManager.Instance().ShowHeroTip(goodID);
		}
	}


}
