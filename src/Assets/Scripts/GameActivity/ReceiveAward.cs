/*
 * Pops up a reward window whose award list is refilled from ActivityPackageManager.DList each time
 * it is enabled, and hides it on a click on its button or its background.
 */
using UnityEngine;
using operate_active;

public class ReceiveAward : MonoBehaviour
{
    GameObject mReceiveBG;
    GameObject mReceivePanel;
    GameObject mReceiveWindow;
    GameObject mReceiveButton;
    GameObject mAwardList;
    public ReceiveAward()
    {
    }
    void Awake()
    {
        mReceiveBG = transform.FindChild("ReceiveBG").gameObject;
        mReceivePanel = transform.FindChild("ReceivePanel").gameObject;
        mReceiveWindow = mReceivePanel.transform.FindChild("ReceiveWindow").gameObject;
        mReceiveButton = mReceiveWindow.transform.FindChild("ReceiveButton").gameObject;
        mAwardList = mReceiveWindow.transform.FindChild("AwardList").gameObject;
        UIEventListener.Get(mReceiveButton).onClick = OnClickClose;
        UIEventListener.Get(mReceiveBG).onClick = OnClickClose;
    }
    void OnEnable()
    {
        // Runs on every activation, so DList has to be filled before the window is shown.
        PackageManager.Instance.InitPackageDatas(mAwardList);
    }
    void OnClickClose(GameObject button)
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        // Only hidden, not destroyed, so the lookups and click wiring from Awake stay in place for
        // the next time.
        gameObject.SetActive(false);
    }
}
