/*
 * Panel that hosts the shop list. Awake attaches a QunMinShopItemManager to the scroll view's
 * first child. Each OnEnable switches that manager off and on again, so its own OnEnable runs
 * again, and then resets the scroll position.
 */
using UnityEngine;

public class QuanMinShopUI : MonoBehaviour 
{
    private QunMinShopItemManager mManager;
    private UIScrollView ScrollView;
    void Awake()
    {
        ScrollView = transform.FindChild("Scroll View").GetComponent<UIScrollView>();
        mManager = ScrollView.gameObject.transform.GetChild(0).gameObject.AddComponent<QunMinShopItemManager>();
        UIEventListener.Get(transform.FindChild("Close").gameObject).onClick = this.OnClickClose;
    }

    void OnClickClose(GameObject obj)
    {
        gameObject.SetActive(false);
    }

    void OnEnable()
    {
        mManager.enabled = false;
        mManager.enabled =  true;
        ScrollView.ResetPosition();
    }
}
