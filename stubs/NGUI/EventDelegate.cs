// Stand-in for NGUI's EventDelegate: a callback (a delegate, or a method named on a target) kept in lists.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    Callback mCallback;
    MonoBehaviour mTarget;
    string mMethodName;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public bool Execute()
    {
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        for (Type t = mTarget.GetType(); t != null; t = t.BaseType)
        {
            // Only a parameterless method, searched from the target's own type up through its base
            // types, is found here, whereas NGUI also binds methods that take parameters.
            MethodInfo m = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(mTarget, null);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// This adds a new delegate even when the list already holds the same callback, unlike NGUI,
    /// which returns the existing one.
    /// </summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    // Runs every delegate of the list (a copy, so callbacks may change the list).
    internal static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        EventDelegate[] copy = list.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            if (copy[i] != null) copy[i].Execute();
        }
    }
}
