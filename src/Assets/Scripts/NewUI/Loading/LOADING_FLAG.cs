/// <summary> flags of LoadingUIData that LoadingUI reacts to (LoadingUIData sets 1 per tip, 2 per step, 8 at start, 16 at the end) </summary>
public enum LOADING_FLAG
{
    CHANGETEXT = 1,
    REFRESH = 2,
    CLOSE_ENTRY = 8,
    CLOSE_ = 16
}
