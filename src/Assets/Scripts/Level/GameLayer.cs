// render layers by number
public enum GameLayer
{
    LM_NGUI_MODEL = 17,
}
