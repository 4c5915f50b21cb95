// actor slots 0..5 are our side, 6..11 the enemy's
public enum ActorPosIndex
{
    CAMP_ENEMY_BEGIN = 6,
}
