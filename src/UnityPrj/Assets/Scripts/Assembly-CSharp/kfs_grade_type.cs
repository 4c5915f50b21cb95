/// <summary>
/// Five grades, B, A, S, SS and SSS, numbered 0 to 4.
/// </summary>
public enum kfs_grade_type
{
    kfs_grade_type_B,
    kfs_grade_type_A,
    kfs_grade_type_S,
    kfs_grade_type_SS,
    kfs_grade_type_SSS
}
