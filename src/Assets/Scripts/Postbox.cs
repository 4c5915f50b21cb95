/*
 * Each row in the postbox list gets its child objects by name and an empty PostScrollInfo from
 * Init. A click hands the row's info to PostboxUIData as the current post and records whether it
 * carries attachments.
 */
using UnityEngine;

public class PostScroll : MonoBehaviour
{
    public PostScrollInfo _info;
    public GameObject IconRead;
    public GameObject IconFrame;
    public GameObject PostName;
    public GameObject PostDate;
    public GameObject PostMan;
    public GameObject PostIcon;
    public GameObject Glyph;
    public GameObject Chip;
    public GameObject HeadIcon;
    public GameObject Sprite0;
    public GameObject Sprite1;

    public GameObject SpriteNew;
    public GameObject NoAttach;
    
    
    // Use this for initialization
    public void Init()
    {
        // Init replaces any info already assigned, so row data must be set after Init runs.
        _info = new PostScrollInfo();
        IconFrame = transform.Find("IconFrame").gameObject;
        PostName = transform.Find("PostName").gameObject;
        PostDate = transform.Find("PostDate").gameObject;
        PostMan = transform.Find("PostMan").gameObject;
        PostIcon = IconFrame.transform.Find("PostIcon").gameObject;
        Glyph = PostIcon.transform.Find("Glyph").gameObject;
        HeadIcon = IconFrame.transform.Find("HeadIcon").gameObject;
        Chip = IconFrame.transform.Find("Chip").gameObject;
        IconRead = transform.FindChild("Read").gameObject;
        SpriteNew = transform.FindChild("New").gameObject;
        NoAttach = transform.FindChild("NoAttach").gameObject;
    }
    /// <summary>
    /// Runs when NGUI reports a click on the row. SetFlag(4, 0) is called before the current post
    /// is replaced, and attachment becomes true only when the post's attachmentList has entries.
    /// </summary>
    private void OnClick()
    {
        PostboxUIData.Instance().SetFlag(4 , 0);
        PostboxUIData.Instance().CurPostInfo = _info;
        if (_info.attachmentList.size > 0)
        {
            PostboxUIData.Instance().attachment = true;
        }
        else
        {
            PostboxUIData.Instance().attachment = false;
        }
        AudioManager.Instance().PlayUIAudio("ButtonOK");
    }

}
