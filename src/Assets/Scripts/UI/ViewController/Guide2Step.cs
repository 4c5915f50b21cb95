// guide steps that LevelUI checks, each by its step number

public enum Guide2Step
{
    /// <summary>
    /// Each value equals the number in its name, so a step number compares directly against the
    /// cast member.
    /// </summary>
    Step_7 = 7,
    Step_8 = 8,
    Guide_23 = 23,
    Step_46 = 46,
    Step_56 = 56,
    Step_80 = 80,
    Step_107 = 107,
    Guide_117 = 117,
}

/// <summary>
/// The enums below follow the same pattern; values such as 7 and 8 repeat across enums, so only the
/// enum type tells them apart.
/// </summary>
public enum GuideStep_JD
{
    Guide_11 = 11,
}

public enum GuideStep_New8
{
    Guide_8 = 8,
}

public enum GuideStep_New13
{
    Step_Move2 = 2,
    Step_Move7 = 7,
    Step_Move8 = 8,
}

public enum GuideStep_New15
{
    Step_17 = 17,
}

public enum GuideStep_New24
{
    Step_2 = 2,
    Step_7 = 7,
}

public enum GuideStep_New25
{
    Step_3 = 3,
}
