/// <summary>
/// One activity kind, Hero_trial, which takes the value 0.
/// </summary>
public enum ActivityType
{
    Hero_trial
}
