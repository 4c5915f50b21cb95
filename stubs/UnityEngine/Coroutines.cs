// Stand-in for Unity's coroutines: YieldInstruction, WaitForSeconds, Coroutine and the stepping of IEnumerators.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    // Something a coroutine can wait on until it is done (WWW, AsyncOperation).
    internal interface IWaitable
    {
        bool IsReady { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        object m_Wait;
        float m_ResumeTime;
        int m_StepFrame;
        readonly int m_Epoch;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Epoch = owner.m_Epoch;
            m_Stack.Push(routine);
        }

        // Stopped once its behaviour is destroyed or its object deactivated.
        internal bool Alive { get { return !m_Owner.m_Destroyed && m_Owner.m_Epoch == m_Epoch; } }

        // Whether the thing yielded last lets the coroutine go on in this frame.
        internal bool IsReady()
        {
            if (m_StepFrame >= Time.frameCount) return false;
            if (m_Wait == null) return true;
            WaitForSeconds ws = m_Wait as WaitForSeconds;
            if (ws != null) return Time.time >= m_ResumeTime;
            Coroutine co = m_Wait as Coroutine;
            if (co != null) return co.m_Done;
            IWaitable w = m_Wait as IWaitable;
            if (w != null) return w.IsReady;
            return true;
        }

        // Runs the coroutine up to its next yield (nested IEnumerators run inline).
        internal void Step()
        {
            m_StepFrame = Time.frameCount;
            while (m_Stack.Count > 0 && Alive)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_Stack.Clear();
                    break;
                }
                if (!more) { m_Stack.Pop(); continue; }
                object cur = top.Current;
                IEnumerator nested = cur as IEnumerator;
                if (nested != null) { m_Stack.Push(nested); continue; }
                m_Wait = cur;
                WaitForSeconds ws = cur as WaitForSeconds;
                if (ws != null) m_ResumeTime = Time.time + ws.m_Seconds;
                return;
            }
            m_Done = true;
        }
    }
}
