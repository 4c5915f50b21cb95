/// <summary> flags of LoadingUIData that LoadingUI reacts to </summary>
public enum LOADING_FLAG
{
    CHANGETEXT = 1,
    CLOSE_ = 2,
    REFRESH = 4,
    CLOSE_ENTRY = 8
}
