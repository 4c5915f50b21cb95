public enum Loading_Type
{
    FRIST_GUIDE_LOADING
}
