/*
 * Runs a timed activity panel shown as a five-column slot machine. On enable it plays the open
 * tween, requests activity info and listens for the 1340 info reply and the 1341 join reply. The
 * info reply fills the costs, the requirement warning, the top prize, the winners list and the
 * countdown end time. The play button sends a join request. A successful join reply splits the won
 * value into five digits and spins the columns with staggered lengths. About 3.2 seconds later it
 * shows the reward and requests fresh info. isInput blocks play and close while a spin runs.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using common;
using Holoville.HOTween;

public class ZSGGLUI : MonoBehaviour
{
    private UILabel lb_Time;
    private UILabel lb_VIPLevel;
    private UILabel lb_LeftNum;
    private UILabel lb_RightNum;
    private UILabel lb_LeftLabel;
    private UILabel lb_RightLabel;
    private UILabel lb_ActiveName;
    private UILabel lb_PlayButtonLabel;
    private UILabel lb_HigestValue;
    private UISprite sp_HigestType;
    private Transform tr_Grid;
    private UIScrollView sv_ScrView;

    private DateTime EndTime;
    /// <summary>
    /// Number of columns; it must match the Column children and rollNum's five entries.
    /// </summary>
    private int totalLine = 5;
    public static int activeId = 20000;
    /// <summary>
    /// False while a spin animates; the play and close handlers return early until the delayed
    /// callback in DoRoll sets it back.
    /// </summary>
    private bool isInput = true;
    /// <summary>
    /// Reward shown after a spin: its type comes from the info reply and its value from the join
    /// reply.
    /// </summary>
    AttriTypeValueItem gainItem = new AttriTypeValueItem();

    SlotMachineLine[] lineList;
    /// <summary>
    /// Digit symbol name per column, written by OnMessage1341 and read by SlotMachineItem for its
    /// final sprite.
    /// </summary>
    public static string[] rollNum = new string[5];
    SlotMachineLine[] items;

    /// <summary>
    /// Activity item ID from the last info reply; it is sent with each join request.
    /// </summary>
    int mPlayID = 0;

    private TweenScale mOpenTweenScale = null;
    private TweenScale mCloseTweenScale = null;
    private TweenAlpha mCloseTweenAlp = null;

    void Awake()
    {
        Transform tr = transform;

        lb_Time = UtilTools.GetComponentInChildren<UILabel>(tr, "Headline/Time");
        lb_VIPLevel = UtilTools.GetComponentInChildren<UILabel>(tr, "VIPLevel");
        lb_LeftNum = UtilTools.GetComponentInChildren<UILabel>(tr, "Left/Num");
        lb_RightNum = UtilTools.GetComponentInChildren<UILabel>(tr, "Right/Num");
        lb_LeftLabel = UtilTools.GetComponentInChildren<UILabel>(tr, "Left/Label");
        lb_RightLabel = UtilTools.GetComponentInChildren<UILabel>(tr, "Right/Label");
        lb_PlayButtonLabel = UtilTools.GetComponentInChildren<UILabel>(tr, "PlayButton/Label");
        lb_HigestValue = UtilTools.GetComponentInChildren<UILabel>(tr, "Highest/Value");
        sp_HigestType = UtilTools.GetComponentInChildren<UISprite>(tr, "Highest/Sprite");
        sv_ScrView = UtilTools.GetComponentInChildren<UIScrollView>(tr, "ScrollView");
        tr_Grid = UtilTools.GetComponentInChildren<Transform>(tr, "ScrollView/Grid");

        GameObject playButton = UtilTools.GetGameObjectInChildren(tr, "PlayButton");
        UIEventListener.Get(playButton).onClick = OnClickPlayButton;

        GameObject closeButton = UtilTools.GetGameObjectInChildren(tr, "CloseButton");

        UIEventListener.Get(closeButton).onClick = OnClickClose;

        Transform slotMachine = UtilTools.GetComponentInChildren<Transform>(tr, "SlotMachine");

        lineList = new SlotMachineLine[totalLine];
        for (int i = 0; i < totalLine; i++)
        {
            Transform a = UtilTools.GetComponentInChildren<Transform>(slotMachine, "Column" + i);
            SlotMachineLine b = a.gameObject.AddComponent<SlotMachineLine>();
            b.idx = 5;
            b.items = new SlotMachineItem[PayData.totalCell];
            lineList[i] = b;

            for (int j = 0; j < PayData.totalCell; j++)
            {
                // Each column needs children named 0 through 9; the cell's idx is set to the
                // column index so it later shows that column's digit.
                Transform _irl = UtilTools.GetComponentInChildren<Transform>(a, j.ToString());
                SlotMachineItem _tmpitem = _irl.gameObject.AddComponent<SlotMachineItem>();
                b.items[j] = _tmpitem;

                _tmpitem.idx = i;
            }
        }

        InitActivity();
    }

    void OnEnable()
    {
        OnOpenActivity();

        MessageSendManager.Instance().SendProto1453(activeId);

        // Handlers are removed again in OnDisable, so replies only update the panel while it is
        // enabled.
        MessageHandle.instance().RegisterMessage(1340, OnMessage1340);
        MessageHandle.instance().RegisterMessage(1341, OnMessage1341);
    }

    void OnDisable()
    {
        MessageHandle.instance().UnRegisterMessage(1340, OnMessage1340);
        MessageHandle.instance().UnRegisterMessage(1341, OnMessage1341);
    }

    void OnClickPlayButton(GameObject gobj)
    {
        if (isInput == false)
        {
            return;
        }

        MessageSendManager.Instance().Send1341Proto(mPlayID);
    }

  	public System.DateTime GetLocalTime(long _ServerTime)
  	{
    		// Server time is milliseconds since the Unix epoch. The built DateTime has Unspecified
    		// kind, which ToLocalTime treats as UTC. For example, 3600000 gives one hour past the
    		// epoch in UTC, shifted to the local zone.
    		System.DateTime _dt = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
    		_dt = _dt.AddMilliseconds(_ServerTime);
    		return _dt.ToLocalTime();
  	}

    void FixedUpdate()
    {
            // Countdown refreshed every physics step from EndTime, which holds its default value
            // until the first info reply arrives.
            lb_Time.text = ServerTargetDatasManager.Instance().TimeCountdown(EndTime).ToString();
    }

    void OnMessage1340(MessageObject Obj)
    {
            operate_active.C1340_GoodLuckInfoRespMessage message = (operate_active.C1340_GoodLuckInfoRespMessage)Obj.Obj;

            mPlayID = message.showItem.activeItem.activeId;

            lb_LeftLabel.text = TextIndex.ZSGGL_3 + UtilTools.GetPriceTip(message.costAttrItem.attriType) + TextIndex.ZSGGL_5;
            lb_RightLabel.text = TextIndex.ZSGGL_4 + UtilTools.GetPriceTip(message.costAttrItem.attriType) + TextIndex.ZSGGL_5;
            lb_LeftNum.text = UtilTools.GetPriceValue(message.costAttrItem.attriType).ToString();

            // NGUI color tag: the required cost shows white when the owned amount covers it and
            // red otherwise.
            string color = UtilTools.GetPriceValue(message.costAttrItem.attriType) >= message.costAttrItem.attriValue ? "[FFFFFF]" : "[FF0000]";

            lb_RightNum.text = color + message.costAttrItem.attriValue;
            // When the owned amount of the prerequisite type is below the required value, a red
            // message states the requirement; otherwise the label is emptied.
            if (UtilTools.GetPriceValue(message.preAttrItem.attriType) < message.preAttrItem.attriValue)
            {
                lb_VIPLevel.text = UtilTools.GetPriceTip(message.preAttrItem.attriType) + TextIndex.ZSGGL_1 + message.preAttrItem.attriValue + TextIndex.ZSGGL_2;
                lb_VIPLevel.color = Color.red;
            }
            else
            {
                lb_VIPLevel.text = string.Empty;
            }

            lb_HigestValue.text = message.disAttrItem.attriValue.ToString();
            sp_HigestType.spriteName = UtilTools.GetPriceIcon1ByType(message.disAttrItem.attriType);

            int i = 0;

            // The first gainInfoItems.Count grid children show a name and a value and the rest are
            // hidden; entries beyond the child count are not shown.
            for (i = 0; i < tr_Grid.childCount; i++)
            {
                Transform tr = tr_Grid.GetChild(i);

                if (i < message.gainInfoItems.Count)
                {
                    tr.gameObject.SetActive(true);
                    tr.GetComponent<UILabel>().text = message.gainInfoItems[i].roleName;
                    tr.FindChild("Num").GetComponent<UILabel>().text = message.gainInfoItems[i].gainAttrValue.ToString();
                }
                else
                {
                    tr.gameObject.SetActive(false);
                }
            }

            lb_PlayButtonLabel.text = (message.doneAll == 1) ? TextIndex.ZSGGL_6 : TextIndex.ZSGGL_7;

            gainItem.attriType = message.disAttrItem.attriType;
            EndTime = GetLocalTime(message.showItem.endDate);
 }

 
 void OnMessage1341(MessageObject Obj)
 {
      operate_active.C1341_GoodLuckJoinRespMessage message = (operate_active.C1341_GoodLuckJoinRespMessage)Obj.Obj;

      if (message.result == 1)
      {
          gainItem.attriValue = message.gainAttrValue;

          // Splits the value into five decimal digits: 12345 gives 1, 2, 3, 4, 5 and 705 gives 0,
          // 0, 7, 0, 5. Each digit indexes itemName's ten entries, so the value must lie from 0 to
          // 99999.
          int first = message.gainAttrValue / 10000;
          int second = (message.gainAttrValue % 10000) / 1000;
          int third = (message.gainAttrValue % 1000) / 100;
          int fourth = (message.gainAttrValue % 100) / 10;
          int fifth = (message.gainAttrValue % 10);

          rollNum[0] = PayData.itemName[first];
          rollNum[1] = PayData.itemName[second];
          rollNum[2] = PayData.itemName[third];
          rollNum[3] = PayData.itemName[fourth];
          rollNum[4] = PayData.itemName[fifth];

          DoRoll();
      }
      else
      {
          // Any result other than 1 shows the reply's info text and leaves isInput unchanged.
          UIManager.Instance().ShowErrorUI(message.info);
      }
  }

    private void DoRoll()
    {
        for (int i = 0; i < totalLine; i++)
        {
            SlotMachineLine _tmpLine = lineList[i];
            float x = 0.1f;
            // Column i gets 10 + 3i steps, so column 0 stops first and each later column stops 0.3
            // seconds after the one before. _tmpLine is declared inside the loop, so each lambda
            // captures its own column.
            int y = 10 + (i * 3);
            StartCoroutine(RepeatAction(x, y,
            delegate
            {
                _tmpLine.RollCells(true);
            },
            delegate
            {

            },
            delegate
            {
                _tmpLine.RollCells(false);
            }
            ));
        }
        isInput = false;
        // 3.2 seconds outlasts the longest column: column 4 makes 21 linear steps 0.1 seconds
        // apart, then a 0.2-second final stop, ending about 2.3 seconds in.
        StartCoroutine(DelayAction(3.2f,
        delegate
        {
            isInput = true;
            MessageSendManager.Instance().SendProto1453(activeId);
            List<AttriTypeValueItem> _GainItems = new List<AttriTypeValueItem>();
            _GainItems.Add(gainItem);
            GainRewardsUI.sConfirmationUI.RefreshGoodsRewards(null, _GainItems, null, true);
            MessageSendManager.Instance().SendProto1453(activeId);
        }
        ));
    }

    IEnumerator DelayAction(float dTime, Action callback)
    {
        yield return new WaitForSeconds(dTime);
        callback();
    }

    /// <summary>
    /// Trace with count 3: call 1 rolls linearly, count becomes 2 and it waits dTime. Call 2 rolls
    /// linearly, count becomes 1 so callback2 runs, then it waits. Call 3 sees count 1, runs
    /// callback3 and stops. So count - 1 linear steps come before one final step, each call
    /// starting a fresh coroutine for the next.
    /// </summary>
    IEnumerator RepeatAction(float dTime, int count, Action callback1, Action callback2, Action callback3)
    {
        if (count > 1)
        {
            callback1();
        }
        else
        {
            callback3();
        }
        if (--count > 0)
        {
            if (count == 1)
            {
                callback2();
            }
            yield return new WaitForSeconds(dTime);
            StartCoroutine(RepeatAction(dTime, count, callback1, callback2, callback3));
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    void OnClickClose(GameObject go)
    {
        if (isInput == false)
        {
            return;
        }

        // Starts the close alpha and scale tweens when present, but CloseActivityUI is called
        // right away without waiting for them.
        if (null != mCloseTweenAlp)
        {
            mCloseTweenAlp.enabled = true;
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenScale.enabled = true;
            mCloseTweenScale.ResetToBeginning();
        }

        CloseActivityUI();
    }

    private void InitActivity()
    {
        // The first TweenScale on this object is the opening animation and the second is the
        // closing one, which starts disabled.
        TweenScale[] abc = this.gameObject.GetComponents<TweenScale>();

        if (null != abc && abc.Length > 0)
        {
            mOpenTweenScale = abc[0];

            if (abc.Length > 1)
            {
                mCloseTweenScale = abc[1];
                mCloseTweenScale.enabled = false;
            }
        }

        mCloseTweenAlp = this.gameObject.GetComponent<TweenAlpha>();

        // When the alpha tween finishes it also closes the UI through CloseActivityUI.
        mCloseTweenAlp.AddOnFinished(new EventDelegate.Callback(CloseActivityUI));
        mCloseTweenAlp.enabled = false;
    }

    private void OnOpenActivity()
    {
        //关闭UI动画
        if (null != mCloseTweenAlp)
        {
            // Rewinds and disables the close tweens so a reopened panel starts from its opening
            // state before the opening scale tween replays.
            mCloseTweenAlp.ResetToBeginning();
            mCloseTweenAlp.enabled = false;
            mCloseTweenScale.ResetToBeginning();
            mCloseTweenScale.enabled = false;
        }
        //开启动态动画
        if (null != mOpenTweenScale)
        {
            mOpenTweenScale.enabled = true;
            mOpenTweenScale.ResetToBeginning();
        }
    }

    private void CloseActivityUI()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");

        UIManager.Instance().CloseUI(GAMEUI.UI_ZSGGL, true, false);
    }
}
