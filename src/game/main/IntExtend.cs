namespace game.main
{
    // UtilTools' value coding called on the number itself
    public static class IntExtend
    {
        /// <summary>
        /// Both methods only forward, so their results always match the UtilTools calls.
        /// </summary>
        public static int EnCodeInt(this int _Value)
        {
            return UtilTools.EnCodeInt(_Value);
        }

        public static int DeCodeInt(this int _Value)
        {
            return UtilTools.DeCodeInt(_Value);
        }
    }
}
