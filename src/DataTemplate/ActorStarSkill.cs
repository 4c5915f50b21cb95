/*
 * Plain data record pairing one star value with one skill value.
 */
using UnityEngine;

public class ActorStarSkill
{
    public int m_Star;

    public int m_Skill;
}
