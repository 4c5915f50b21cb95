using UnityEngine;

public class OnClickMark : MonoBehaviour
//WatingFor UiEventListener Not Permit use for
//gameObject == UiPanel  UiPanel.AddComponent<UIEventListener>
//so Add This Script For Work
{
    private bool mForce;

    public void SetForce(bool force)
    {
        mForce = force;
    }

    void OnClick()
    {
        // A forced guide calls OpenTiXing and does not advance; only a non-forced click moves to
        // Next.
        if(mForce == true)
        {
            GuideManager.sGuideManager.OpenTiXing();
        }
        else
        {
            Debug.LogError("Not Force Guide To Next");
            GuideManager.sGuideManager.Next();
        }
    }
}
