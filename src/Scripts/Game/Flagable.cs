using System;

/// <summary>
/// Base of the ...UIData classes: holds a screen's flags in groups (index 0, 1 ...);
/// the data side sets a flag, the screen's Update checks and clears it.
/// </summary>
public class Flagable
{
    private uint[] flags = new uint[2];

    private void CheckIndex(int index)
    {
        if (index >= flags.Length)
        {
            Array.Resize(ref flags, index + 1);
        }
    }

    public void SetFlag(uint flag, int index = 0)
    {
        CheckIndex(index);
        flags[index] |= flag;
    }

    public void SetFlag(int flag, int index = 0)
    {
        SetFlag((uint)flag, index);
    }

    public void SetFlag(long flag, int index = 0)
    {
        SetFlag((uint)flag, index);
    }

    //callers pass true and false alike for a flag their screen must see (RankListUIData sets its refresh flag 8 with false)
    public void SetFlag(long flag, bool bSet)
    {
        SetFlag((uint)flag, 0);
    }

    public void ClearFlag(uint flag, int index = 0)
    {
        CheckIndex(index);
        flags[index] &= ~flag;
    }

    public void ClearFlag(int flag, int index = 0)
    {
        ClearFlag((uint)flag, index);
    }

    public bool CheckFlag(uint flag, int index = 0)
    {
        CheckIndex(index);
        return (flags[index] & flag) != 0;
    }

    public bool CheckFlag(int flag, int index = 0)
    {
        return CheckFlag((uint)flag, index);
    }

    public void ClearAllFlag(int index)
    {
        CheckIndex(index);
        flags[index] = 0;
    }

    public void ClearAllFlag()
    {
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i] = 0;
        }
    }
}
