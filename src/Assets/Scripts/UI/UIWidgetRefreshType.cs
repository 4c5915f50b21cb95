public enum UIWidgetRefreshType
{
    LINE_UP_INFO
}
