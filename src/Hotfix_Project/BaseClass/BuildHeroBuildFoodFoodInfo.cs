/*
 * Plain data holder: a build id paired with two int lists, for heroes and for foods.
 */
using System.Collections.Generic;

public class BuildHeroBuildFoodFoodInfo
{
    public int m_BuildID;

    public List<int> m_Heros = new List<int>();

    public List<int> m_Foods = new List<int>();
}
