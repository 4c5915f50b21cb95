/// <summary> message ids of the menu and operate activities </summary>
public enum MSG_MCC
{
    MSG_SC_MENU_ACTIVITY = 1300,
    MSG_SC_OPERATE_ACTIVITY_SIMPLE_INFO = 1302
}
