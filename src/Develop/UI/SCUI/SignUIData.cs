/*
 * A sign-in button caches its child widgets, and on a click or press it writes its id into the
 * shared SignUIData instance and raises ET_SIGN_MESSAGE. A press also records the button's local
 * position and sets IsPress, and releasing clears IsPress.
 */
using UnityEngine;

public class SignInfo
{
    public int id;
}
public class SignButton : MonoBehaviour
{
    public SignInfo _info;

    #region MoneyCenter
    public GameObject SignDay;//签到日期

    public GameObject VIPLabel;
    public GameObject VIPBg;
    public GameObject DarkenShade;
    public GameObject SignItem;
    public GameObject Glyph;
    public GameObject IconBg;
    public Transform SignStar;
    public GameObject SignComplete;
    public GameObject SignChip;
    public GameObject SignNumber;

    #endregion
    /// <summary>
    /// Must run before the cached fields are used. VIPBg and Glyph are searched under VIPLabel and
    /// SignItem, so those two are found first; a missing child makes .gameObject throw.
    /// </summary>
    public void Init()
    {
        SignDay = transform.Find("SignDayLable").gameObject;
        VIPLabel = transform.Find("VIPLabel").gameObject;
        VIPBg = VIPLabel.transform.FindChild("Sprite").gameObject;
        DarkenShade = transform.Find("DarkenShade").gameObject;                          
        SignItem = transform.Find("SignItem").gameObject;
        Glyph = SignItem.transform.FindChild("Glyph").gameObject;
        SignStar = transform.Find("Star");
        SignComplete = transform.Find("SignComplete").gameObject;
        SignChip = transform.Find("SignChip").gameObject;
        SignNumber = transform.Find("SignNumber").gameObject;
        IconBg = transform.Find("IconBg").gameObject;
    }

    /// <summary>
    /// Needs _info to be assigned; otherwise reading its id throws.
    /// </summary>
    void OnClick()
    {
        AudioManager.Instance().PlayUIAudio("ButtonOK");
        SignUIData.Instance().id = _info.id;
        SignUIData.Instance().SetFlag((uint)ESignUIType.ET_SIGN_MESSAGE);
    }
    /// <summary>
    /// On press the position and id are stored before the flag is raised, so a handler for the flag
    /// reads the values for this button.
    /// </summary>
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            AudioManager.Instance().PlayUIAudio("ButtonOK");
            SignUIData.Instance().signButtonPosition = this.transform.localPosition;
            SignUIData.Instance().id = _info.id;
            SignUIData.Instance().SetFlag((uint)ESignUIType.ET_SIGN_MESSAGE);
            SignUIData.Instance().IsPress = true;
        }
        else
        {
            SignUIData.Instance().IsPress = false;
        }
    }

   
}
