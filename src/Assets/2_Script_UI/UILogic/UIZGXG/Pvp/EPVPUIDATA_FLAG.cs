// PvpUIData flag, a bit none of PvpUIData's own flags uses
public enum EPVPUIDATA_FLAG
{
    CLOSE_COVER = 0x40000000,
}
