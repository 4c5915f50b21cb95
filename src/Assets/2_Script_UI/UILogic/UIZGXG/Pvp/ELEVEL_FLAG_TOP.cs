// LevelUIData flag groups
public enum ELEVEL_FLAG_TOP
{
    FLAG_ELEVEL_FLAG_TOP_SET = 0,
    FLAG_ELEVEL_FLAG_TOP_OPEN = 1,
}
