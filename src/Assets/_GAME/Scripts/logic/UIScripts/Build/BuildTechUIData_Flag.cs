// the flag MessageHandle sets when a tech was studied (BuildTechUI refreshes the info panel and the level)
public partial class BuildTechUIData
{
    public const int SELECT_UPDATA = BuildTechUIDataFlag.RefreshInfoPanel;
}
