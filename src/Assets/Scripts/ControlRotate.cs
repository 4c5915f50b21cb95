/*
 * Runs a hook-and-rope grabbing minigame on an NGUI hierarchy, where the hook's parent sprite
 * height serves as the rope length. Each frame, Update advances the countdown, the post-catch
 * pause, the rope state machine, the floating reward label and the counter roll-ups, in that
 * order. The rope swings while RoationOnly is set, extends after a click while strenthLineOnly is
 * set, and retracts when both are clear. OnTriggerEnter2D hangs a struck object on the hook. When
 * the rope is back up, AddScore looks the catch up in GoldenMinerData, a staged tween flies its
 * value to a counter, and CurUpdateData queues it for that counter. Three seconds after the timer
 * hits zero, EndUI packages the totals and reports the collected ids; Init must run before every
 * round.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class ControlRotate : MonoBehaviour {
	/// <summary>
	/// Idle frames per second for the role sprite; Init turns it into EveryTime = 1/5 = 0.2 seconds
	/// per frame.
	/// </summary>
	private int InertalTime = 5;
	public const float MAX_R_TIME = 0.5f;
	public const float _S_ = 1.45f;
	private float speed = 15f;
	private float EveryTime = 0f;
	/// <summary>
	/// Gates clicks on the role; TimeDeal clears it when time runs out.
	/// </summary>
	public bool keyDown = false;
	/// <summary>
	/// RoationOnly means swinging and strenthLineOnly means extending; when both are false the rope
	/// retracts, and gamecollider is set by a grab to stop the extension early.
	/// </summary>
	public bool RoationOnly = false;
	public bool strenthLineOnly = false;
	public bool gamecollider = false;
	public bool PlayAnim  = false;
	public int indexNum = 0;
	/// <summary>
	/// OrgTime accumulates seconds toward the next idle frame; time is the phase fed to the swing
	/// cosine and keeps running across swings.
	/// </summary>
	private float OrgTime = 0f;
	private float time = 0f;

	private int tor_InertalTime = 5;
	private int score;
	private float m_RunScale = 1.5f;
	private string strPropTime = string.Empty;

	/// <summary>
	/// Compared for exact equality with currentSeconds in tortoiseAnimation; once matched, the walk
	/// continues until the tortoise is caught or Init runs.
	/// </summary>
	private int showSeconds = 55; //乌龟出现的时间
	private float tor_EveryTime = 0f;
	public int tor_indexNum = 0;
	private float tor_OrgTime = 0f;
	
	private GameObject mGoldenMinerGame;
	private UISprite mRole;
	private GameObject mArm;
	private UILabel mShowMoveLable;
	private UILabel mShowDiamondLable;
	private UILabel mShowBoxLable;
	private UILabel mShowGoldLable;

	private UISprite mIcon;
	private UILabel mTime;
	private UILabel mShowTimeLable;
	private UISprite mTortoise;
	private UILabel mTimeEndDesc;

	/// <summary>
	/// Each catch appends its category id, so a list's count is the number caught and its first
	/// element names the category for DataStatistics.
	/// </summary>
	private List<int> BigGoldIdList = new List<int>();
	private List<int> SmallGoldIdList = new List<int>();
	private List<int> DiamondIdList = new List<int>();
	private List<int> BoxIdList = new List<int>();
	
	/// <summary>
	/// Stage 0 to 4 of UpdateShowMove; StopShowMove puts it back to 0.
	/// </summary>
	private int _Step;
    
	private float m_StayTime;			//停留时间
	private float m_curTime;			//倒计时

	private Vector3 mTarget = Vector3.zero;//磁铁获取的奖励种类最终飞达主界面的位置
	private Vector3 mInitPos = Vector3.zero;//显示奖励物品信息的点的位置
	private Vector3 mInitScale;//显示奖励物品信息的点的尺寸
	/// <summary>
	/// One timer shared by the gold, diamond and box roll-ups; StopShowMove zeroes it whenever a
	/// nonzero score lands.
	/// </summary>
	private float GoldTime = 0;
	private bool refreshGold;
	private bool refreshDiamond;
	private bool refreshBox;
	private int srcGold;
	private bool isAddtime = false; //是否显示增加时间，默认false显示分数
	private bool isScale;
	private TweenScale ts;
	private int currentSeconds = 0;
	
	private Color timecolor;
	private TweenPosition tp;
	
	/// <summary>
	/// The Cur*Num fields are the displayed totals; the *Score fields hold amounts waiting to be
	/// rolled into them over half a second.
	/// </summary>
	private int CurGoldNum = 0;
	private int goldScore = 0;
	private int CurDiamondNum = 0;
	private int diamondScore = 0;
	private int CurBoxNum = 0;
	private int boxScore = 0;
	private int CurPropId = 0;

	private Vector3 mTortoisePos;

	/// <summary>
	/// True on frames where a carried object is being animated, so AddScore runs just once when the
	/// rope reaches the top.
	/// </summary>
	private bool IsShowPop = false;
	private bool IsUpdate = false;

	/// <summary>
	/// Static, so code outside this component can raise it; Update consumes it and clears it in the
	/// same frame.
	/// </summary>
	public static bool ShowRewards = false;
	/// <summary>
	/// True only during extension frames, so touches while swinging or retracting never grab
	/// anything.
	/// </summary>
	private bool IsTrigger = false;
	/// <summary>
	/// Wait and m_waitTime hold the one-second pause between a catch reaching the top and
	/// FinishMethod releasing it.
	/// </summary>
	public  bool Wait = false;
	public  float m_waitTime = 1f;
	/// <summary>
	/// Units moved per frame, not scaled by deltaTime, so the walk speed follows the frame rate.
	/// </summary>
	private float tortoiseSpeed = 1f;
	/// <summary>
	/// Makes the end-of-round report run once; Init sets it again.
	/// </summary>
	private bool IsShowAward = true;
    
	/// <summary>
	/// Filled by EndUI and handed to the rewards dialog when ShowRewards is raised.
	/// </summary>
	private List<common.GoodsItem> goodsItems = new List<common.GoodsItem>();
	private List<common.AttriTypeValueItem> attriItems = new List<common.AttriTypeValueItem>();
	private Vector3 currentPos;
	/// <summary>
	/// Once ShowEndUI is set, Update counts m_enduiTime up and calls EndUI after three seconds.
	/// </summary>
	private bool ShowEndUI = false;
	private float m_enduiTime = 0f;
	private bool isTortoiseMove = false;
	private bool isToRight;
	/// <summary>
	/// Set by waitEndTime so TimeDeal stops updating the countdown.
	/// </summary>
	public bool IsEnd = false;

	public void Init()
	{
		keyDown = true;
		strenthLineOnly = false;
		PlayAnim = false;
		// Same derivation for the tortoise: 1/5 = 0.2 seconds per walking frame.
		EveryTime = 1f/InertalTime;
		tor_EveryTime = 1f/tor_InertalTime;
		m_StayTime = 1.2f;
		m_curTime = 0f;

		IsEnd = false;
		ShowEndUI = false;
		// InitSprites only looks references up while mGoldenMinerGame is null, so calling it after
		// Start reuses the first lookups.
		InitSprites();
		
		// The label starts on the arm; mInitPos saved here is where StopShowMove puts it back
		// after each flight.
		mShowMoveLable.transform.localPosition = mArm.transform.localPosition;
		mInitPos = mShowMoveLable.transform.localPosition;//获取显示奖励组合物品的Label，不同于最终结果Label的位置
		mInitScale = mShowMoveLable.transform.localScale;//Label的尺寸
		timecolor = mShowTimeLable.color;

		//每次重新开始游戏，生成的道具清空
		GoldenMinerData.Instance().gmDataList.Clear();//保存发给服务端，用于记录玩家获取的道具
		BigGoldIdList.Clear();//记录大金子id
		SmallGoldIdList.Clear();//记录小金子id
		DiamondIdList.Clear();//记录钻石的id
		BoxIdList.Clear();//记录福袋的id

		// Releases anything still hanging from the hook, silently, and puts the rope into swinging
		// mode; with playsound false the tortoise is not moved back there, so the lines below do
		// it.
		FinishMethod (false);

		// Returns the tortoise to its scene position, scale and rotation, and disables its hinge
		// so it starts the round unattached.
		mTortoise.gameObject.SetActive (true);
		mTortoise.gameObject.transform.parent = mGoldenMinerGame.transform;
		mTortoise.transform.localPosition = mTortoisePos;
		mTortoise.transform.localScale = Vector3.one*1.479477f;
		mTortoise.transform.localEulerAngles = Vector3.zero;
		HingeJoint2D tortoisejoint = mTortoise.gameObject.GetComponent<HingeJoint2D>();
		if(tortoisejoint != null)
		{
			tortoisejoint.enabled = false;
		}

		CurGoldNum = 0;
		goldScore = 0;
		CurDiamondNum = 0;
		diamondScore = 0;
		CurBoxNum = 0;
		boxScore = 0;
		mShowGoldLable.text = ConfigMainUIValue (CurGoldNum);
		mShowDiamondLable.text = ConfigMainUIValue (CurDiamondNum);
		mShowBoxLable.text = ConfigMainUIValue (CurBoxNum);

		IsShowAward = true;
		OrgTime = 0f;
		time = 0f;
		score = 0;
		isTortoiseMove = false;
		// Rope length 20 with the hook at y = -30 is the same rest pose used when a retraction
		// finishes.
		transform.parent.GetComponent<UISprite>().height = 20;
		transform.localPosition = new Vector3(0, -30, 0);
	}
	
	/// <summary>
	/// Resolves scene references early; a later Init finds them already set.
	/// </summary>
	void Start () {
		InitSprites();
	}
	
	/// <summary>
	/// Inits the sprites.初始化场上道具图片，金子活的，钻石活的，炸弹的
	/// </summary>
	private void InitSprites()
	{
		if(mGoldenMinerGame == null)
		{
			// The hook's great-grandparent is treated as the game root, and every other reference
			// is found by child path under it, so these paths must match the scene hierarchy.
			mGoldenMinerGame = transform.parent.parent.parent.gameObject;
			mRole = mGoldenMinerGame.transform.FindChild("ControlRole").GetComponent<UISprite>();
			mArm = mGoldenMinerGame.transform.FindChild("arm").gameObject;
			mShowMoveLable = mGoldenMinerGame.transform.FindChild("ShowMoveLable").GetComponent<UILabel>();
			mShowGoldLable = mGoldenMinerGame.transform.FindChild("ShowGold/ShowGold").GetComponent<UILabel>();
			mShowDiamondLable = mGoldenMinerGame.transform.FindChild("ShowDiamond/ShowDiamond").GetComponent<UILabel>();
			mShowBoxLable = mGoldenMinerGame.transform.FindChild("ShowBox/ShowBox").GetComponent<UILabel>();
			
			mIcon = mShowMoveLable.transform.FindChild("ShowMoveIcon").GetComponent<UISprite>();
			mTime = mGoldenMinerGame.transform.FindChild("Time/Time").GetComponent<UILabel>();
			mShowTimeLable = mGoldenMinerGame.transform.FindChild("ShowTimeLable").GetComponent<UILabel>();
			mTortoise = mGoldenMinerGame.transform.FindChild("Tortoise").GetComponent<UISprite>();
			// Saved only on the first lookup, so every Init returns the tortoise to its original
			// scene spot.
			mTortoisePos = mTortoise.transform.localPosition;
			
			mTimeEndDesc = mGoldenMinerGame.transform.FindChild("TimeEndDesc").GetComponent<UILabel>();
			ts = mTime.GetComponent<TweenScale>();
			tp = mTimeEndDesc.GetComponent<TweenPosition>();
		}
	}
	
	void Update () {
		TimeDeal();
		UpdateWaitTime();

		// Runs EndUI once, three seconds after waitEndTime raises ShowEndUI.
		if(ShowEndUI)
		{
			m_enduiTime += Time.deltaTime;
			if(m_enduiTime>3f)
			{
				EndUI();
				ShowEndUI = false;
			}
		}
		// A click only starts an extension from the swinging state while clicks are allowed;
		// clicks during extension or retraction are ignored.
		if(keyDown && Input.GetMouseButtonDown(0) && RoationOnly)
		{
			RoationOnly = false;
			strenthLineOnly = true;
		}

		UpdateHookState();
		//退出游戏接口返回物品
		if(ShowRewards)
		{
			// Shows the collected goods and attributes, then sends a message through
			// MessageSendManager; clearing the flag keeps this to once per raise.
			GainRewardsUI.sConfirmationUI.RefreshGoodsRewards (goodsItems, attriItems, EndUIAwardFinish2, true);
			ShowRewards = false;
			MessageSendManager.Instance().SendProto0931();
		}
	}

	private void EndUIAwardFinish2()
	{
		GameUI.ShowStartObj = true;
	}
	/// <summary>
	/// 围绕UI做的动作
	/// </summary>
	public void UpdateHookState()
	{
		if(PlayAnim)//游戏物件夹到角色嘴上
		{
			OrgTime += Time.deltaTime;
			// While carrying, the idle frame interval stretches by 1.5, from 0.2 to 0.3 seconds;
			// subtracting the interval instead of zeroing keeps the leftover time.
			if(OrgTime>(EveryTime * 1.5f))
			{
				OrgTime -= (EveryTime * 1.5f);
				indexNum += 1;
				indexNum %= 3;
				mRole.spriteName = "idle" + indexNum;
			}
			
			gameObject.GetComponent<UISprite>().spriteName = "hook_close";
			IsShowPop = true;
		}
		else
		{
			OrgTime += Time.deltaTime;
			if(OrgTime>EveryTime)
			{
				OrgTime -= EveryTime;
				indexNum += 1;
				indexNum %= 3;
				mRole.spriteName = "idle" + indexNum;
			}
			IsShowPop = false;
		}
		if(RoationOnly)//角色绳子摆动
		{
			// Phase advances 1.2 per second, so the angle 60·cos(time)·1.2 sweeps between -72 and
			// +72 degrees with a period of about 2π/1.2 ≈ 5.2 seconds.
			time+= (1.5f - 0.3f) * Time.deltaTime;
			float x = time;
			float rotationAmt = 60f * Mathf.Cos(1f * x);

			transform.parent.localRotation = Quaternion.Euler(0,0,rotationAmt * 1.2f);
			mArm.transform.localRotation = transform.parent.localRotation;//同时绳子摆动
		}
		else if(strenthLineOnly)//角色到底绳子向上
		{
			// The rope grows by (int)(15 - 2) = 13 units per frame, and the hook sits 15 units
			// beyond its end.
			transform.parent.GetComponent<UISprite>().height += (int)(speed - 2f);
			transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
			// Extension ends at length 650 or as soon as a grab sets gamecollider, after which the
			// rope retracts.
			if(transform.parent.GetComponent<UISprite>().height >= 650 || gamecollider)
			{
				strenthLineOnly = false;
			}
			IsTrigger = true;
		}
		else//是指场中设置物体收缩的函数
		{
			IsTrigger = false;

			// Retraction speed depends on what hangs from the hook: per frame BigStone and BigHj
			// give 1, SmallStone 3, SmallHj and Box 6, Diamond, Time and Tortoise 7, while an
			// empty hook gives 15.
			if(transform.childCount > 0)
			{
				// The child's sprite name is its GameObject name, so it matches the names accepted
				// in OnTriggerEnter2D.
				string colliderName = transform.GetChild(0).GetComponent<UISprite>().name;
				PlayAnim = true;
				switch(colliderName)
				{
					case "BigStone":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 14f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "SmallStone":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 12f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "Diamond":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 8f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "SmallHj":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 9f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "BigHj":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 14f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "Box":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 9f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "Time":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 8f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
					case "Tortoise":
						transform.parent.GetComponent<UISprite>().height -= (int)(speed - 8f);
						transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height - speed, 0);
						break;
				}
			}
			else
			{
				transform.parent.GetComponent<UISprite>().height -= (int)speed;
				transform.localPosition = new Vector3(0, -transform.parent.GetComponent<UISprite>().height, 0);
			}
			
			// At length 25 or less the hook snaps back to rest; a catch is scored and then held
			// for a second, while an empty hook returns to swinging at once.
			if(transform.parent.GetComponent<UISprite>().height <= 25)
			{
				transform.localPosition = new Vector3(0, -30, 0);
				PlayAnim = false;
				//加分显示动画:在这之前更新分数
				if(transform.childCount > 0)//分数动画显示和文本内容
				{
					if(IsShowPop)
					{
						AddScore();
						// Rocks score 0, so they produce no flying label.
						if(score != 0)//分数增加不等于0的时候保存道具的数据，用来闪动效果
						{
							StartShowMove();//分数增加过程
						}
						IsShowPop = false;
					}
					SetWaitTime();
				}
				else
				{
					FinishMethod();
				}
			}
		}
		
		// These run every frame whatever the rope is doing, so a label or roll-up keeps going
		// while the next throw starts.
		if(IsUpdate)//道具效果显示动画
		{
			UpdateShowMove();//更新道具动画
		}
		
		RefreshGoldData();
		RefreshDiamondData();
		RefreshBoxData();
		tortoiseAnimation();
	}
	/// <summary>
	/// 播放自己身上的声音
	/// </summary>
	public void PlaySoundOnce()
	{
		// audio is the legacy shortcut to the AudioSource on this GameObject.
		audio.Play();
	}
	/// <summary>
	/// 抓取到相应物体后把它挂到钩子上
	/// </summary>
	/// <param name="obj">Object.</param>
	void OnTriggerEnter2D(Collider2D obj)
	{
		if(IsTrigger)
		{
			// Only these object names can be grabbed.
			if(obj.name.Equals("BigStone")
			   || obj.name.Equals("SmallStone")
			   || obj.name.Equals("Diamond")
			   || obj.name.Equals("BigHj")
			   || obj.name.Equals("SmallHj")
			   || obj.name.Equals("Box")
			   || obj.name.Equals("Time")
			   || obj.name.Equals("Tortoise"))
			{
				// Only the first object is grabbed; anything else touched while the hook holds a
				// child is ignored.
				if(transform.childCount < 1)//构成组合碰撞的结果，继续获取物体华丽运动
				{
					if(obj.name.Equals("Tortoise"))
					{
						// A caught tortoise stops walking.
						isTortoiseMove = false;
					}
					
					gamecollider = true;
					// The caught object gets a hinge joint, either added or re-enabled; Init
					// disables the tortoise's hinge again.
					HingeJoint2D joint2D = obj.GetComponent<HingeJoint2D>();
					if(joint2D == null)
					{
						obj.gameObject.AddComponent<HingeJoint2D>();
					}
					else if(joint2D.enabled == false)
					{
						joint2D.enabled = true;
					}
					// Parenting the object to the hook makes it follow the retracting rope, and
					// the resulting child is what drives retraction speed and scoring.
					obj.transform.parent = transform;
					obj.transform.rotation = transform.rotation;
					obj.transform.position = transform.position;
				}
			}
		}
	}
	
	/// <summary>
	/// Maps the catch to its entry in GoldenMinerData: data[0] BigHj, data[1] SmallHj, data[2]
	/// Diamond, data[3] both Box and Tortoise. Box and Tortoise score goodsNum and the others score
	/// attrValue; rocks and Time leave CurPropId at 0, so CurUpdateData ignores them.
	/// </summary>
	public void AddScore()
	{
		CurPropId = 0;
		strPropTime = string.Empty;
		if(transform.childCount > 0)
		{
			string colliderName = transform.GetChild(0).GetComponent<UISprite>().name;
			switch(colliderName)
			{
				case "Box":
					CurPropId = GoldenMinerData.Instance().data[3].id;
					BoxIdList.Add(CurPropId);
					score = GoldenMinerData.Instance().data[3].goodsNum;
					mIcon.spriteName = "moveboxIcon";
					mTarget = mShowBoxLable.transform.localPosition;
					break;
				case "Diamond":
					CurPropId = GoldenMinerData.Instance().data[2].id;
					DiamondIdList.Add(CurPropId);
					score = GoldenMinerData.Instance().data[2].attrValue;
					mIcon.spriteName = "movediamondIcon";
					mTarget = mShowDiamondLable.transform.localPosition;
					break;
				case "SmallHj":
					CurPropId = GoldenMinerData.Instance().data[1].id;
					SmallGoldIdList.Add(CurPropId);
					score = GoldenMinerData.Instance().data[1].attrValue;
					mIcon.spriteName = "movegoldIcon";
					mTarget = mShowGoldLable.transform.localPosition;
					break;
				case "BigHj":
					CurPropId = GoldenMinerData.Instance().data[0].id;
					BigGoldIdList.Add(CurPropId);
					score = GoldenMinerData.Instance().data[0].attrValue;
					mIcon.spriteName = "movegoldIcon";
					mTarget = mShowGoldLable.transform.localPosition;
					break;
				case "SmallStone":
					score = 0;
					mIcon.spriteName = "movegoldIcon";
					mTarget = mShowGoldLable.transform.localPosition;
					break;
				case "BigStone":
					score = 0;
					mIcon.spriteName = "movegoldIcon";
					mTarget = mShowGoldLable.transform.localPosition;
					break;
				case "Tortoise":
					CurPropId = GoldenMinerData.Instance().data[3].id;
					BoxIdList.Add(CurPropId);
					score = GoldenMinerData.Instance().data[3].goodsNum;
					mIcon.spriteName = "moveboxIcon";
					mTarget = mShowBoxLable.transform.localPosition;
					break;
				case "Time":
					// Adds 20 seconds; isAddtime sends the flight to the time label, and isScale
					// lets the countdown flash just once.
					score = 20;
					isAddtime = true;
					isScale = true;
					strPropTime = TextIndex.MIN_GAME_TIME;
					mIcon.spriteName = "time";
					mTarget = new Vector3(mArm.transform.localPosition.x-81,mArm.transform.localPosition.y+30,mArm.transform.localPosition.z);
					break;
				default:
					break;
			}
		}
	}
	
	private void SetWaitTime()
	{
		// Only arms the pause once, so repeated calls while waiting do not restart it.
		if(!Wait)
		{
			Wait = true;
			m_waitTime = 1f;
		}
	}

	private void UpdateWaitTime()
	{
		if(!Wait)return;

		m_waitTime -= Time.deltaTime;
		
		// After one second the catch is released and the hook sprite opens again.
		if(m_waitTime <= 0)
		{
			Wait = false;
			FinishMethod();
			gameObject.GetComponent<UISprite>().spriteName = "hook_open";
		}
	}

	/// <summary>
	/// Returns to swinging and clears the grab flag. If something hangs from the hook, it is
	/// detached: a MineObject resets its own parent, a tortoise goes back to its start when
	/// playsound is true, and the object is deactivated.
	/// </summary>
	private void FinishMethod(bool playsound = true)
	{
		RoationOnly = true;
		gamecollider = false;
		if(transform.childCount > 0)
		{
			PlayAnim = false;
			GameObject obj = transform.GetChild(0).gameObject;
			MineObject mineobject = obj.GetComponent<MineObject>();
			if(mineobject != null)
			{
				mineobject.ResetParent();
			}
			if(obj == mTortoise.gameObject)
			{
				if (playsound)
				{
					mTortoise.gameObject.transform.parent = mGoldenMinerGame.transform;
					mTortoise.transform.localPosition = mTortoisePos;
					mTortoise.transform.localScale = Vector3.one*1.479477f;
				}
			}
			obj.SetActive(false);

			if (playsound)
			{
				audio.Play();
			}
		}
	}
	
	/// <summary>
	/// A staged tween keyed to m_curTime. Stage 0 covers 0 to 0.05 s and moves the label out from
	/// the arm at small scale; stage 1 lasts one frame; stage 2 runs from 0.05 to 0.15 s at a
	/// larger scale; stage 3 holds until 0.65 s; stage 4 flies to mTarget and fades. For example,
	/// at m_curTime 0.03 the stage-0 ratio is 0.6 of the way from the arm.
	/// </summary>
	private void UpdateShowMove()
	{
		m_curTime += Time.deltaTime;

		if(_Step == 0)
		{
			if(m_curTime >= 0.05f)
			{
				_Step = 1;
				// On the switching frame the ratio is at least 0.05/0.03 ≈ 1.67, and Vector3.Lerp
				// clamps it to 1, so the label lands exactly on currentPos.
				float m_EachTimesPer = (m_curTime / 0.03f);
				if(isAddtime)
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-80,mArm.transform.localPosition.y+20,mArm.transform.localPosition.z);
					mShowTimeLable.transform.localPosition = Vector3.Lerp(mShowTimeLable.transform.localPosition,currentPos , m_EachTimesPer);
	
					mShowTimeLable.transform.localScale = 0.3f*Vector3.one*m_RunScale;
				}
				else
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-50,mArm.transform.localPosition.y+20,mArm.transform.localPosition.z);
					mShowMoveLable.transform.localPosition = Vector3.Lerp(mShowMoveLable.transform.localPosition, currentPos , m_EachTimesPer);
					
					mShowMoveLable.transform.localScale = 0.3f*Vector3.one*m_RunScale;
				}
			}
			else
			{
				
				float m_EachTimesPer = (m_curTime / 0.05f);
				
				if(isAddtime)
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-80,mArm.transform.localPosition.y+20,mArm.transform.localPosition.z);
					mShowTimeLable.transform.localPosition = Vector3.Lerp(mArm.transform.localPosition,currentPos ,m_EachTimesPer);
					
					mShowTimeLable.transform.localScale = 0.1f*Vector3.one*m_RunScale;
				}
				else
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-20,mArm.transform.localPosition.y+10,mArm.transform.localPosition.z);
					mShowMoveLable.transform.localPosition = Vector3.Lerp(mArm.transform.localPosition, currentPos ,m_EachTimesPer);
					
					mShowMoveLable.transform.localScale = 0.1f*Vector3.one*m_RunScale;
				}
			}
		}
		else if(_Step == 1)
		{
			_Step = 2;
		}
		else if(_Step == 2)
		{
			// Stage 2 measures its time from the 0.05-second mark.
			float tempTime = m_curTime - 0.05f;
			if(tempTime >= 0.1f)
			{
				_Step = 3;
				float m_EachTimesPer = (tempTime / 0.08f);
				
				if(isAddtime)
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-80,mArm.transform.localPosition.y+20,mArm.transform.localPosition.z);
					mShowTimeLable.transform.localPosition = Vector3.Lerp(mShowTimeLable.transform.localPosition,currentPos ,m_EachTimesPer);
					
					mShowTimeLable.transform.localScale = 0.6f*Vector3.one*m_RunScale;

					if(isScale)
					{
						isScale = false;
						ts.enabled = true;
						mTime.color = Color.green;
						// Flashes the countdown green for 0.25 seconds and adds the 20 seconds to
						// the round total; isScale keeps this to one addition per Time catch.
						StartCoroutine(WaitAnimation());
						GameUI.s_TotalTime += score;
					}
				}
				else
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-110,mArm.transform.localPosition.y+40,mArm.transform.localPosition.z);
					mShowMoveLable.transform.localPosition = Vector3.Lerp(mShowMoveLable.transform.localPosition,currentPos,m_EachTimesPer);
									
					mShowMoveLable.transform.localScale = 0.7f*Vector3.one*m_RunScale;
				}
			}
			else
			{
				float m_EachTimesPer = (tempTime / 0.1f);
				
				if(isAddtime)
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-80,mArm.transform.localPosition.y+20,mArm.transform.localPosition.z);
					mShowTimeLable.transform.localPosition = Vector3.Lerp(mShowTimeLable.transform.localPosition,currentPos,m_EachTimesPer);
					
					mShowTimeLable.transform.localScale = 0.5f*Vector3.one*m_RunScale;
				}
				else
				{
					currentPos = new Vector3(mArm.transform.localPosition.x-80,mArm.transform.localPosition.y+30,mArm.transform.localPosition.z);
					mShowMoveLable.transform.localPosition = Vector3.Lerp(mShowMoveLable.transform.localPosition,currentPos,m_EachTimesPer);
									
					mShowMoveLable.transform.localScale = 0.5f*Vector3.one*m_RunScale;
				}
			}
		}
		else if(_Step == 3)
		{
			float tempTime = m_curTime - 0.15f;
			if(tempTime >= 0.5f)
			{
				_Step = 4;
			}
		}
		else if(_Step == 4)
		{
			// Each frame lerps from the current position toward mTarget with a ratio rising from 0
			// at 0.55 s to 1 at 1.75 s, so the label closes in quickly and sits exactly on mTarget
			// once the ratio reaches 1.
			float tempTime = m_curTime - 0.55f;
			float m_EachTimesPer = (tempTime / (1.2f));
			
			if(isAddtime)
			{
				mShowTimeLable.transform.localPosition = Vector3.Lerp(mShowTimeLable.transform.localPosition,mTarget,m_EachTimesPer);//动作1开始播放，获取
			}
			else
			{
				mShowMoveLable.transform.localPosition = Vector3.Lerp(mShowMoveLable.transform.localPosition,mTarget,m_EachTimesPer);//动作1开始播放，获取
			}
			float m_StayTime = (tempTime / (2f));
			
			float tempTime_ = m_curTime - 0.1f;
			// Past 0.75 s the alpha is Mathf.Lerp(1, 0, tempTime_); for example, tempTime_ 0.7
			// gives 0.3, and alpha reaches 0 when m_curTime reaches 1.1.
			if(tempTime_ > 0.65f)
			{
				if(isAddtime)
				{
					mShowTimeLable.color = new Color(255,255,255,Mathf.Lerp(1f,0f,tempTime_));
					mShowTimeLable.transform.localScale = 0.5f*Vector3.one*m_RunScale;
				}
				else
				{
					mShowMoveLable.color = new Color(255,255,255,Mathf.Lerp(1f,0f,tempTime_));
					mShowMoveLable.transform.localScale = 0.6f*Vector3.one*m_RunScale;
				}
			}
			else if(tempTime_ > 0.8f)
			{
				if(isAddtime)
				{
					mShowTimeLable.transform.localScale = 0.2f*Vector3.one*m_RunScale;
					mShowTimeLable.color = new Color(255,255,255,0);
				}
				else
				{
					mShowMoveLable.transform.localScale = 0.1f*Vector3.one*m_RunScale;
					mShowMoveLable.color = new Color(255,255,255,0);
				}
			}
		}
		if(isAddtime)
		{
			// The exact equality is met once Lerp is called with a ratio of 1 or more, which ends
			// the flight.
			if(mShowTimeLable.transform.localPosition == mTarget)
			{
			    StopShowMove();
			}
		}
		else
		{
		    if(mShowMoveLable.transform.localPosition == mTarget)
		    {
				StopShowMove();
			}
		}
	}
	
	private void StartShowMove()
	{
		if(isAddtime)
		{
			mShowTimeLable.gameObject.SetActive(true);
			mShowTimeLable.text = strPropTime;
		}
		else
		{
			mShowMoveLable.gameObject.SetActive(true);
			mShowMoveLable.text = score.ToString();
		}
		IsUpdate = true;
	}
	
	/// <summary>
	/// Commits a nonzero score to its pending counter and restarts the shared roll-up timer, then
	/// restores both labels' position, scale and colour, hides them and rearms stage 0.
	/// </summary>
	private void StopShowMove()
	{
		if(score != 0)
		{
			CurUpdateData();
		    GoldTime = 0f;
		}
		m_StayTime = 1.2f;
		m_curTime = 0f;
		_Step = 0;           //回归第一步
		mShowTimeLable.color = timecolor;
		mShowMoveLable.color = new Color(255,255,255,1);
		mShowMoveLable.transform.localPosition = mInitPos;
		mShowMoveLable.transform.localScale = mInitScale;
		IsUpdate = false;
		mShowMoveLable.gameObject.SetActive(false);
		mShowTimeLable.gameObject.SetActive(false);
		
		if(isAddtime)
		{
			isAddtime = false;
		}
	}

	private IEnumerator WaitAnimation()
	{
		// Keeps the green flash on screen for a quarter second before the countdown returns to
		// normal size and white.
		yield return new WaitForSeconds(0.25f);
		
		ts.enabled = false;
		mTime.transform.localScale = Vector3.one;	
		mTime.color = Color.white;
	}

	private void TimeDeal()
	{
		if(!IsEnd)
		{
			// Remaining seconds are total minus elapsed real time, truncated; for example, a total
			// of 60 started at 100 with now 112.4 gives 47. Real time is unaffected by
			// Time.timeScale.
			GameUI.s_CurrentTime = Time.realtimeSinceStartup;
			int num = (int)(GameUI.s_TotalTime - (GameUI.s_CurrentTime - GameUI.s_StartTime));
			
			// From 10 seconds left, the countdown pulses red.
			if(num <= 10)//改时间到最后10秒的时候
			{
				ts.enabled = true;
				mTime.color = Color.red;
			}
			// At zero the count is clamped, the end message slides in, clicks stop, and
			// waitEndTime sets IsEnd so this block runs only once.
			if(num <= 0)//时间到
			{
				num = 0;
				ts.enabled = false;
				mTime.color = Color.white;
				
				tp.enabled = true;
				mTimeEndDesc.gameObject.SetActive(true);
				
				keyDown = false;//抓取的时间到，不可以点击角色
				
				waitEndTime();
			}
			// tortoiseAnimation reads this to decide when the tortoise appears.
			currentSeconds = num;
			mTime.text = num.ToString() + "s";
		}
		
	}
	/// <summary>
	/// 全局数据更新(每次移动动画结束后，标记需要刷新的界面数值)
	/// </summary>
	private void CurUpdateData()
	{
		// Maps the id back to its counter; both gold sizes feed the gold total, and if two entries
		// shared an id the first match would win.
		if(CurPropId != 0)
		{
			if(CurPropId == GoldenMinerData.Instance().data[0].id)//大金子
			{
				refreshGold = true;
				goldScore += score;
			}
			else if(CurPropId == GoldenMinerData.Instance().data[1].id)//小金子
			{
				refreshGold = true;
				goldScore += score;
			}
			else if(CurPropId == GoldenMinerData.Instance().data[2].id)//钻石
			{
				refreshDiamond = true;
				diamondScore += score;
			}
			else if(CurPropId == GoldenMinerData.Instance().data[3].id)//宝箱
			{
				refreshBox = true;
				boxScore += score;
			}
		}
	}
	/// <summary>
	/// 金币总显示控制
	/// </summary>
	private void RefreshGoldData()
	{
		// Over half a second the label counts from the old total toward old plus pending; for
		// example, a total of 100 with 50 pending shows 125 at 0.25 s. At 0.5 s the pending amount
		// is committed and cleared.
		if(refreshGold)
		{
			GoldTime += Time.deltaTime;
			if(GoldTime >= 0.5)
			{
				CurGoldNum += goldScore;
				goldScore = 0;

				mShowGoldLable.text = ConfigMainUIValue (CurGoldNum);
				refreshGold = false;
			}
			else
			{
				float timeRate = GoldTime / 0.5f;
				float displayValue = Mathf.Lerp(CurGoldNum*1f, (goldScore + CurGoldNum)*1f, timeRate);
				mShowGoldLable.text = ConfigMainUIValue ((int)(displayValue));
				
				timeRate *= 2;
				if(timeRate > 1.0f)
				{
					timeRate = 1f;
				}
			}
		}
	}
	/// <summary>
	/// 钻石总显示
	/// </summary>
	private void RefreshDiamondData()
	{
		// Same half-second roll-up as gold, applied to the diamond counter.
		if(refreshDiamond)
		{
			GoldTime += Time.deltaTime;
			if(GoldTime >= 0.5)
			{
				CurDiamondNum += diamondScore;
				diamondScore = 0;

				mShowDiamondLable.text = ConfigMainUIValue (CurDiamondNum);
				refreshDiamond = false;
			}
			else
			{
				float timeRate = GoldTime / 0.5f;
				float displayValue = Mathf.Lerp(CurDiamondNum*1f, (diamondScore + CurDiamondNum)*1f, timeRate);
				mShowDiamondLable.text = ConfigMainUIValue ((int)(displayValue));
				
				timeRate *= 2;
				if(timeRate > 1.0f)
				{
					timeRate = 1f;
				}
			}
		}
	}
	/// <summary>
	/// 宝箱总显示
	/// </summary>
	private void RefreshBoxData()
	{
		// Same half-second roll-up as gold, applied to the box counter.
		if(refreshBox)
		{
			GoldTime += Time.deltaTime;
			if(GoldTime >= 0.5)
			{
				CurBoxNum += boxScore;
				boxScore = 0;

				mShowBoxLable.text = ConfigMainUIValue (CurBoxNum);
				refreshBox = false;
			}
			else
			{
				float timeRate = GoldTime / 0.5f;
				float displayValue = Mathf.Lerp(CurBoxNum*1f, (boxScore + CurBoxNum)*1f, timeRate);
				mShowBoxLable.text = ConfigMainUIValue ((int)(displayValue));
				
				timeRate *= 2;
				if(timeRate > 1.0f)
				{
					timeRate = 1f;
				}
			}
		}
	}
	/// <summary>
	/// Formats the main ui value.
	/// </summary>
	/// <returns>The main ui value.</returns>
	/// <param name="m_CurMainUIValue">Current main ui value.</param>
	private string ConfigMainUIValue(int m_CurMainUIValue)
	{
		// Values up to 9,999,999 are printed as they are. Larger values are divided by 10000 up to
		// three times, with one "w" added per division and integer division truncating; for
		// example, 12,345,678 becomes "1234w".
		int tValue;
		string m_CurMainUIValueStr;
		if(m_CurMainUIValue>9999999)
		{
			tValue = m_CurMainUIValue/10000;
			if(tValue>9999999)
			{
				tValue = tValue/10000;
				if(tValue>9999999)
				{
					tValue = tValue/10000;
					m_CurMainUIValueStr = tValue + "www";
				}
				else
				{
					m_CurMainUIValueStr = tValue + "ww";
				}
			}
			else
			{
				m_CurMainUIValueStr = tValue + "w";
			}
		}
		else
		{
			tValue = m_CurMainUIValue;
			m_CurMainUIValueStr = tValue.ToString();
		}
		return m_CurMainUIValueStr;
	}

	private void tortoiseAnimation()
	{
		// Seen in the frame the countdown shows 55, since currentSeconds is updated every frame by
		// TimeDeal.
		if(currentSeconds == showSeconds)//在剩余时间定点出现乌龟
		{
			isTortoiseMove = true;
		}
		
		if(isTortoiseMove)
		{
			tor_OrgTime += Time.deltaTime;
			if(tor_OrgTime>tor_EveryTime)
			{
				tor_OrgTime -= tor_EveryTime;
				tor_indexNum += 1;
				// Alternates between frames tortoise0 and tortoise1 every 0.2 seconds.
				tor_indexNum %= 2;
				mTortoise.spriteName = "tortoise" + tor_indexNum;
			}
			
			tortoiseMove();
		}
	}
	
	private void tortoiseMove()
	{
		if(mTortoise == null)
		{
			return;
		}
		// Bounces between x = -566 and x = 530. While isToRight is true, x decreases and the
		// sprite is left unflipped; otherwise x increases and the sprite is flipped horizontally.
		if(mTortoise.transform.localPosition.x <= -566)
		{
			isToRight = false;
		}
		if(mTortoise.transform.localPosition.x >= 530)
		{
			isToRight = true;
		}
		if(isToRight)
		{
			mTortoise.flip = UIBasicSprite.Flip.Nothing;
			mTortoise.transform.localPosition = new Vector3(mTortoise.transform.localPosition.x-tortoiseSpeed
			                                                ,mTortoise.transform.localPosition.y
			                                                ,mTortoise.transform.localPosition.z
			                                                );
		}
		else
		{
			mTortoise.flip = UIBasicSprite.Flip.Horizontally;
			mTortoise.transform.localPosition = new Vector3(mTortoise.transform.localPosition.x+tortoiseSpeed
			                                                ,mTortoise.transform.localPosition.y
			                                                ,mTortoise.transform.localPosition.z
			                                                );
		}
	}

	private void waitEndTime()
	{
		// EndUI follows three seconds later through Update.
		ShowEndUI = true;
		m_enduiTime = 0f;
		
		IsEnd = true;
	}
	
	private void EndUI()
	{
		// Builds the reward rows for the dialog: attribute type 5 for gold and 4 for diamonds,
		// each only when its total is positive.
		goodsItems.Clear ();
		attriItems.Clear ();
		if (CurGoldNum > 0)
		{
			common.AttriTypeValueItem attriItem = new common.AttriTypeValueItem ();
			attriItem.attriType = 5;//5为金币
			attriItem.attriValue = CurGoldNum;
			attriItems.Add (attriItem);
		}
		if (CurDiamondNum > 0)
		{
			common.AttriTypeValueItem attriItem = new common.AttriTypeValueItem ();
			attriItem.attriType = 4;//4为钻石
			attriItem.attriValue = CurDiamondNum;
			attriItems.Add (attriItem);
		}
		// Box goods are included only while the first goodsList entry's limit is above its num.
		if (CurBoxNum > 0 && GoldenMinerData.Instance ().goodsList [0].limit > GoldenMinerData.Instance ().goodsList [0].num)
		{
			common.GoodsItem goodsItem = new common.GoodsItem ();
			goodsItem.goodsId = GoldenMinerData.Instance().goodsId;
			goodsItem.num = CurBoxNum;
			goodsItems.Add (goodsItem);
		}
		bool isShowComWindow = true;
		
		//没有道具的显示界面
		if(CurGoldNum <= 0 && CurDiamondNum <= 0 && CurBoxNum <= 0)
		{
			common.AttriTypeValueItem attriItem = new common.AttriTypeValueItem ();
			attriItem.attriType = 5;//5为金币
			attriItem.attriValue = 0;
			attriItems.Add (attriItem);
			
			common.AttriTypeValueItem attriItem1 = new common.AttriTypeValueItem ();
			attriItem1.attriType = 4;//4为钻石
			attriItem1.attriValue = 0;
			attriItems.Add (attriItem1);
			
			common.GoodsItem goodsItem = new common.GoodsItem ();
			goodsItem.goodsId = GoldenMinerData.Instance().goodsId;
			goodsItem.num = 0;
			goodsItems.Add (goodsItem);

			isShowComWindow = false;
		}
		
		// Hides the end message and reports the round's catches once.
		if(IsShowAward)
		{
			mTimeEndDesc.gameObject.SetActive(false);
			EndUIAwardFinish();
			IsShowAward = false;
		}
	}

	private void EndUIAwardFinish()
	{
		DataStatistics();
	}
	/// <summary>
	/// 数据统计
	/// </summary>
	private void DataStatistics()
	{
		// Each non-empty list sends its first id with its count; the box list also holds tortoise
		// catches, since they share the data[3] id.
		if(BigGoldIdList.Count != 0)
		{
			DataDeal(BigGoldIdList[0], BigGoldIdList.Count);
		}
		if(SmallGoldIdList.Count != 0)
		{
			DataDeal(SmallGoldIdList[0], SmallGoldIdList.Count);
		}
		if(DiamondIdList.Count != 0)
		{
			DataDeal(DiamondIdList[0], DiamondIdList.Count);
		}
		if(BoxIdList.Count != 0)
		{
			DataDeal(BoxIdList[0], BoxIdList.Count);
		}

		// gmDataList is cleared in Init, so this sends only the current round's items.
		MessageSendManager.Instance().SendProto0932(GoldenMinerData.Instance().gmDataList);
	}
	
	/// <summary>
	/// Appends one id-and-count record to the list that DataStatistics sends.
	/// </summary>
	private void DataDeal(int id, int num)
	{
		goldenminer.GoldenMinerItem gmItem = new goldenminer.GoldenMinerItem();
		gmItem.id = id;
		gmItem.num = num;
		GoldenMinerData.Instance().gmDataList.Add(gmItem);
	}
}
