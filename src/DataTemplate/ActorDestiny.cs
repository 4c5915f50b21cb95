/*
 * Plain data record; m_Members starts with five zeroed entries.
 */
using UnityEngine;

public class ActorDestiny
{
    public short[] m_Members = new short[5];

    public short m_HeroID;

    public short m_ID;

    public short m_att;

    public int m_attValue;

    public string m_Name;
}
