/// <summary>
/// the loading a new level-1 role starts with (MessageHandle, reply 4): a LOADING_TYPE number, GUIDE_FIGHT, whose end
/// (FAKE_LEVEL_NEW) shows the first guide's pictures (PicUI) and then its battle (ENTER_BATTLE with s_InFirstGuide)
/// </summary>
public enum Loading_Type
{
    FRIST_GUIDE_LOADING = LOADING_TYPE.GUIDE_FIGHT
}
