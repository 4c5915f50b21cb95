/*
 * Holds a reminder's time and text; the constructor and Update both mark it in use, and CompareTo
 * orders by ascending time, so sorting a list puts the earliest reminder first.
 */
using UnityEngine;
using System;

public class Remind : IComparable<Remind>
{
    
    public int time;
    public bool useing;
    public string dec = string.Empty;

    public Remind(int time,string dec)
    {
        this.time = time;
        this.dec  = dec;
        this.useing = true;
    }

    public void Update(int time, string dec)
    {
        this.time = time;
        this.dec = dec;
        this.useing = true;
    }

    public int CompareTo(Remind obj)
    {
        if (obj.time > this.time)
        {
            return -1;
        }
        else if (obj.time == this.time)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }
}
