namespace activity
{
    /// <summary>
    /// 请求运营活动列表(1300)时的类型, 0 为全部活动菜单
    /// </summary>
    public enum activity_type
    {
        /// <summary>
        /// As the zero member, this is also default(activity_type).
        /// </summary>
        ACTIVITY_TYPE_MENU = 0,
    }
}
