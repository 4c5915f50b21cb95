/*
 * Keeps the static state behind a blocking wait overlay for network requests, and shows or closes
 * that overlay through UIManager. Each ShowWaitingUI overload records either a message object with
 * its command ID (s_Type 0) or a gateway message (s_Type 1). The reconnect panel reads that record
 * to resend the request. CloseWaitingUI uses it to decide whether a reply ends the wait.
 * NotifyDialogActorLoaded is separate: it mounts a loaded model under a parent for display.
 */
using UnityEngine;

public class WaitingUIData : Flagable
{
    public static MessageObject s_WaitingUIBackupData = null;

    public static HttpGateway s_GatewayMessage = null;

    public static short WaitingProtoID;

    public enum WaitingDataType
    {
        BattleUI = 0,
        TaskUI = 1,
        Sign = 2,
        LevelData = 3,
        LoginUI = 4,
        LevelDataNextFresh = 5,
        LevelDataAgainFresh = 6,
        AddEquip = 7,
        GoodsCompose = 8,
        HeroStarUpgrade = 9,
        HeroQualityUpgrade = 10,
        GoodsSell = 11,
        ShopDetail = 12,
        ShopBuy = 13,
        ShopRefresh = 14,
        GoodsOneKeySell = 15,
        HeroSummon = 16,
        ArenaRankList = 17,
        TaskMainRewards = 18,
        TaskDailyRewards = 19,
        ZhanBao = 20,
        PvpInvite = 21,
        PvpAccept = 21,
        PvpLast = 22
    }

    private static WaitingUIData _instance;

    public static int CurWaitingDataType;

    public static int s_Type = 0;

    public static WaitingUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new WaitingUIData();
            if (_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(WaitingUIData) + " as singleton!");
            }
        }
        return _instance;
    }

    /// <summary>
    /// Gateway mode stores the message for a later resend, and CheckWaiting runs only when the
    /// manager exists.
    /// </summary>
    public void ShowWaitingUI(HttpGateway message)
    {
        if (UIManager.Instance() != null)
            UIManager.Instance().CheckWaiting();
        s_Type = 1;
        s_GatewayMessage = message;
        UIManager.Instance().ShowWaiting(0.2f);
    }

    public void ShowWaitingUI(MessageObject obj = null, int DataType = -1)
    {
        // A repeat request with the command ID already being waited on only calls CheckWaiting and
        // returns, so the first request's backup message and data type are kept.
        if (obj != null && WaitingProtoID == obj.CmdID)
        {
            UIManager.Instance().CheckWaiting();
            return;
        }
        s_Type = 0;
        if (obj != null)
        {
            WaitingProtoID = obj.CmdID;
            s_WaitingUIBackupData = obj;
        }
        else
        {
            // With no message the ID becomes -1, which CloseWaitingUI's default argument of -1
            // still matches through its plain equality test.
            WaitingProtoID = -1;
            s_WaitingUIBackupData = null;
        }

        CurWaitingDataType = DataType;
        UIManager.Instance().ShowWaiting(0.2f);
    }

    public void CloseForce()
    {
        UIManager.Instance().CloseWaiting();
    }

    /// <summary>
    /// In message mode with a data type set, the stored ID must equal the reply ID's absolute
    /// value, so a stored 101 closes on 101 or -101. Without a data type, the raw ID may also
    /// match. Gateway mode closes on any ID. Math.Abs throws OverflowException for short.MinValue.
    /// </summary>
    public void CloseWaitingUI(short ID = -1)
    {
        if (s_Type == 0)
        {
            if (CurWaitingDataType != -1)
            {
                if (WaitingProtoID == System.Math.Abs(ID))
                {
                    UIManager.Instance().CloseWaiting();
                }
            }
            else
            if (System.Math.Abs(ID) == WaitingProtoID || ID == WaitingProtoID)
            {
                UIManager.Instance().CloseWaiting();
            }
        }
        else
        {
            UIManager.Instance().CloseWaiting();
        }
    }

    public void NotifyDialogActorLoaded(GameObject dialogActor, GameObject pParent, string pName)
    {
        // Existing children are hidden before the actor is reparented, so the new actor stays
        // visible.
        foreach (Transform tempTran in pParent.transform)
        {
            tempTran.gameObject.SetActive(false);
        }

        dialogActor.transform.parent = pParent.transform;
        dialogActor.name = pName;
        UtilTools.InitGameObject(dialogActor);
        // Listed names get a fixed upward offset, and two of them also get a scale; for example,
        // "797" ends at (0, 0.12, 0) with scale 0.5.
        if (pName == "609")
        {
            dialogActor.transform.localPosition = Vector3.up * 0.06f;
            dialogActor.transform.localScale = Vector3.one * 1.2f;
        }
        else if (pName == "797")
        {
            dialogActor.transform.localPosition = Vector3.up * 0.12f;
            dialogActor.transform.localScale = Vector3.one * 0.5f;
        }
        else if (pName == "729")
        {
            dialogActor.transform.localPosition = Vector3.up * 0.1f;
        }
        else if (pName == "707" || pName == "615")
        {
            dialogActor.transform.localPosition = Vector3.up * 0.065f;
        }

        UtilTools.SetLayer(dialogActor, 26, true, -1);
        Animation tempAnimation;
        // The actor needs an Animation component with an "idle" clip, or the next line throws.
        tempAnimation = dialogActor.GetComponent<Animation>();
        tempAnimation["idle"].wrapMode = WrapMode.Loop;

        ModeFlag mf;
        mf = dialogActor.GetComponentInChildren<ModeFlag>();
        if (mf != null)
        {
            mf.SetOutLineShader2(0.08f);
            mf.SetNoShadow();
        }
    }
}
