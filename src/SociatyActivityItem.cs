/*
 * Shows one guild activity tile: an icon, a name and, for closed activities, a not-open sprite
 * with explanatory text. Awake finds those widgets by child name and hooks the tile's click. Init
 * fills them from a SociatyActivity and keeps its mID for the click handler.
 */
using UnityEngine;

public class SociatyActivityItem : MonoBehaviour
{

    public UISprite mIcon;
    public UILabel mName;
    /// <summary>
    /// 未开启相关
    /// </summary>
    public UISprite mNotSprite;
    public UILabel mNotOpenInfo;

    public int mID;

    void Awake ()
    {
        // GetComponentsInChildren includes this object and skips inactive children; if two
        // children share a name, the later one wins.
        Transform[] vchild = this.GetComponentsInChildren<Transform>();
        //initialze all the variable
        for (int i = 0; i < vchild.Length; i++)
        {
            if (vchild[i].name.Equals("Icon"))
            {
                mIcon = vchild[i].gameObject.GetComponent<UISprite>();
            }
            else if (vchild[i].name.Equals("Name"))
            {
                mName = vchild[i].gameObject.GetComponent<UILabel>();
            }
            else if (vchild[i].name.Equals("NotOpen"))
            {
                mNotSprite = vchild[i].gameObject.GetComponent<UISprite>();
            }
            else if (vchild[i].name.Equals("NotOpenLabel"))
            {
                mNotOpenInfo = vchild[i].gameObject.GetComponent<UILabel>();
            }
        }

        // Adds a new listener component, so the click is wired once per Awake.
        gameObject.AddComponent<UIEventListener>().onClick = OnClickItem;
    }

    void OnClickItem(GameObject obj)
    {
        // The click sound plays before the branch on mID.
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        switch (mID)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
        }
    }

    public void Init(SociatyActivity data)
    {
        mID = data.mID;
        mIcon.spriteName = data.mIcon;
        mName.text = data.mName;

        // Open activities hide both not-open widgets; the label text is replaced only when the
        // activity is closed.
        if (data.mOpen)
        {
            mNotSprite.gameObject.SetActive(false);
            mNotOpenInfo.gameObject.SetActive(false);
        }
        else
        {
            mNotSprite.gameObject.SetActive(true);
            mNotOpenInfo.gameObject.SetActive(true);
            mNotOpenInfo.text = data.mNotOpenInfo;
        }
    }
}
