/*
 * Shows the stored latest chat line on the label it is given; with no line stored it blanks the
 * label and hides the voice icon.
 */
using UnityEngine;

// the latest chat line shown on the main and battle screens (ChatData.s_MainUIChatInfo)
public class MainChatUI : MonoBehaviour
{
    public static bool s_ShowNewInfo = false;
    public static bool s_ShowBattleInfo = false;

    public static void DisPlayMainUIChatInfo(UILabel _label, GameObject _voice, UISprite _bg)
    {
        ChatData data = ChatData.s_MainUIChatInfo;
        if (data == null)
        {
            _label.text = string.Empty;
            _voice.SetActive(false);
            return;
        }
        // A non-empty VideoID marks a voice message; the label then shows only the name and ": "
        // with the icon on.
        bool isVoice = !string.IsNullOrEmpty(data.VideoID);
        _voice.SetActive(isVoice);
        _label.text = data.RoleName + ": " + (isVoice ? string.Empty : data.Content);
    }
}
