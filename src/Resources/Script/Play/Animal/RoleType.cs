// which side a role of the effect player stands on
public enum RoleType
{
    ROLE = 0,
    ENEMY,
}
