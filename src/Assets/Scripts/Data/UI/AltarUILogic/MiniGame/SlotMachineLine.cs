/*
 * Rolls one column of cells a single step down per call, wrapping the bottom cell around to the
 * top.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlotMachineLine : MonoBehaviour
{
    public int idx;
    public SlotMachineItem[] items;

    public void RollCells(bool isLinear)
    {
        List<SlotMachineItem> newItems = new List<SlotMachineItem>();

        if (PayData.down == true)
        {
            // The last cell snaps to slot 0 before the tweens start, so it jumps to the top
            // instead of sliding back across the column.
            newItems.Add(items[items.Length - 1]);
            items[items.Length - 1].MoveTo(0);
            for (int i = 0; i < items.Length - 1; i++)
            {
                newItems.Add(items[i]);
            }
        }

        items = newItems.ToArray();

        for (int i = 0; i < items.Length; i++)
        {
            newItems[i].TweenMoveTo(i, isLinear);
        }
    }
}
