/*
 * Plain data record. The three att arrays each start with two zeroed slots, while Heros and the
 * addSkill arrays stay null until assigned.
 */
using UnityEngine;

public class LineUpData
{
    public short ID;

    public string Name;

    public short[] Heros;

    public short[] addSkill;

    public short[] addSkillLevel;

    public byte[] attTypes = new byte[2];

    public float[] attValues = new float[2];

    public float[] attExValue = new float[2];

    public string description;
}
