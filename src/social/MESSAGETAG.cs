/*
 * Holds a short constant; callers compile its value in directly.
 */
namespace social
{
    /// <summary>
    /// 好友模块发送的协议号
    /// </summary>
    public static class MESSAGETAG
    {
        public const short SOCIAL_VAILD_FRIEND_REQUEST = 228;
    }
}
