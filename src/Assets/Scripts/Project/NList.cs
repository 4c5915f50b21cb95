/*
 * A growable list kept in a plain array. size counts the used slots at the front, and the rest of
 * the array is spare. Add and Insert grow the array through AllocateMore, and RemoveAt and Pop
 * reset freed slots to default. Enumeration and both sorts touch only the first size entries.
 * Clear only resets the count, while Release also drops the array, so the next Add starts again
 * from 32 slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A list over a plain array: size is the count, Release drops the array.
/// </summary>
public class NList<T> : IEnumerable<T>
{
    T[] buffer;
    public int size = 0;

    public int Count
    {
        get { return size; }
    }

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; i++)
        {
            yield return buffer[i];
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    void AllocateMore()
    {
        // The capacity doubles with a floor of 32: no array gives 32, a full 32 gives 64, and a
        // full 64 gives 128.
        T[] newList = (buffer != null) ? new T[Math.Max(buffer.Length << 1, 32)] : new T[32];
        if (buffer != null && size > 0)
        {
            // Copies the whole old array to the front of the new one. Slots past size carry over
            // too.
            buffer.CopyTo(newList, 0);
        }
        buffer = newList;
    }

    public void Clear()
    {
        // The old items stay referenced in the array until they are overwritten.
        size = 0;
    }

    public void Release()
    {
        size = 0;
        buffer = null;
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            AllocateMore();
        }
        buffer[size++] = item;
    }

    public void Insert(int index, T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            AllocateMore();
        }
        // An index that is negative or at least size appends at the end instead of inserting.
        if (index > -1 && index < size)
        {
            // Shifts from the back so no item is overwritten before it moves. Growing first
            // guarantees that buffer[size] exists.
            for (int i = size; i > index; --i)
            {
                buffer[i] = buffer[i - 1];
            }
            buffer[index] = item;
            ++size;
        }
        else
        {
            Add(item);
        }
    }

    public bool Contains(T item)
    {
        return IndexOf(item) != -1;
    }

    int IndexOf(T item)
    {
        if (buffer == null)
        {
            return -1;
        }
        EqualityComparer<T> comp = EqualityComparer<T>.Default;
        for (int i = 0; i < size; i++)
        {
            if (comp.Equals(buffer[i], item))
            {
                return i;
            }
        }
        return -1;
    }

    public bool Remove(T item)
    {
        int index = IndexOf(item);
        if (index == -1)
        {
            return false;
        }
        RemoveAt(index);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (buffer != null && index > -1 && index < size)
        {
            --size;
            // The freed last slot is reset below so the array does not keep a stale copy after the
            // shift.
            buffer[index] = default(T);
            for (int i = index; i < size; i++)
            {
                buffer[i] = buffer[i + 1];
            }
            buffer[size] = default(T);
        }
    }

    public T Pop()
    {
        if (buffer != null && size != 0)
        {
            T val = buffer[--size];
            buffer[size] = default(T);
            return val;
        }
        // An empty or released list returns default(T), which cannot be told apart from a stored
        // default value.
        return default(T);
    }

    public void Sort(Comparison<T> comparer)
    {
        if (size > 0)
        {
            // Sorting only the range 0..size keeps the spare slots out of the comparison.
            Array.Sort(buffer, 0, size, Comparer<T>.Create(comparer));
        }
    }

    public void Sort()
    {
        if (size > 0)
        {
            Array.Sort(buffer, 0, size);
        }
    }
}
