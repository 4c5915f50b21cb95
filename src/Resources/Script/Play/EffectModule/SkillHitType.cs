// how a hit moves the defender, as ActorControler.s_HurtState reads the number: 0 be-attacked, 1 knocked up, 2 knocked back
public enum SkillHitType
{
}
