/// <summary> the flag group of a ...UIData flag (the index argument of SetFlag/CheckFlag/ClearFlag) </summary>
public enum ClearFlag
{
    FLAG_BEGIN = 0,
    FLAG_END = 1
}
