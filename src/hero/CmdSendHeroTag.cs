namespace hero
{
    /// <summary>
    /// 武将模块发送的协议号
    /// </summary>
    public enum CmdSendHeroTag
    {
        /// <summary>
        /// The value is the protocol number itself, so changing it changes what is sent.
        /// </summary>
        BuyExpThingsTag = 259,
    }
}
