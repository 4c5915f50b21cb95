/*
 * Bet dialog for the current right-hand item held in QuanMinQiangGouUIData. It shows the item's
 * current bet and lets the player type a count, set it to 1, or set it to the remaining room,
 * which is limitBet minus curBet. On confirm it sends the bet with the activity, batch and group
 * ids, then closes. mCurRightItem must be set before the dialog is enabled, because OnEnable, Max
 * and confirm all read it.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class QuanMinTouZhuUI : MonoBehaviour
{
    private UIInput mInput;
    private UILabel mLabel;
    void Awake()
    {
        mInput = transform.FindChild("Input").GetComponent<UIInput>();
        mLabel = transform.FindChild("TouZhu").GetComponent<UILabel>();

        UIEventListener.Get(transform.FindChild("ButtonMin").gameObject).onClick = this.OnClickMin;
        UIEventListener.Get(transform.FindChild("ButtonMax").gameObject).onClick = this.OnClickMax;
        UIEventListener.Get(transform.FindChild("Button").gameObject).onClick = this.OnClickTouzhu;
        UIEventListener.Get(transform.FindChild("Close").gameObject).onClick = this.OnClickClose;
    }

    void OnEnable()
    {
        mLabel.text = TextIndex.TouZhu + QuanMinQiangGouUIData.Instance().mCurRightItem.mData.curBet;
        mInput.value = "1";
    }

	void OnClickMin (GameObject obj) 
    {
        mInput.value = "1";
	}

    void OnClickMax(GameObject obj)
    {
        mInput.value = (QuanMinQiangGouUIData.Instance().mCurRightItem.mData.limitBet - QuanMinQiangGouUIData.Instance().mCurRightItem.mData.curBet) + "";
    }

    void OnClickTouzhu(GameObject obj)
    {
        // Only whole numbers with an optional sign pass this check. Anything else leaves the
        // dialog open and sends nothing. A count above the remaining room is clamped: with
        // limitBet 10 and curBet 7, an input of 5 becomes 3.
        if (Regex.IsMatch((mInput.value), @"^[+-]?\d+$"))
        {
            if (int.Parse(mInput.value) > QuanMinQiangGouUIData.Instance().mCurRightItem.mData.limitBet - QuanMinQiangGouUIData.Instance().mCurRightItem.mData.curBet)
            {
                mInput.value = (QuanMinQiangGouUIData.Instance().mCurRightItem.mData.limitBet - QuanMinQiangGouUIData.Instance().mCurRightItem.mData.curBet).ToString();
            }
            QuanMinQiangGouUIData.Instance().mTouZhuCount = int.Parse(mInput.value);
            MessageSendManager.Instance().Send1433Proto(QuanMinQiangGouUIData.Instance().mServerDatasAll.activeId, QuanMinQiangGouUIData.Instance().mServerDatasSingle.batchId,
                QuanMinQiangGouUIData.Instance().mCurRightItem.mData.groupId, QuanMinQiangGouUIData.Instance().mTouZhuCount);
            gameObject.SetActive(false);
        }
    }
    void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }
}
