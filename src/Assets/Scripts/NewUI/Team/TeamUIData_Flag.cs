//the name LevelUI gives TeamUIData's flag (the number TeamUI checks, group 0)
public partial class TeamUIData
{
    public enum TeamUI_Flag : uint
    {
        TeamUIData_Active = 2048,   //show the team panel again
    }
}
