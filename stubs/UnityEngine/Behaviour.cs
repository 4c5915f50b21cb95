// Stand-in for UnityEngine.Behaviour and MonoBehaviour: enabled flag, Invoke, coroutines; the lifecycle runs in Host.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && mb.m_Awoken && !mb.m_Destroyed && m_GameObject != null && m_GameObject.IsLive)
                {
                    if (value) Scene.Call(mb, LifeEvent.OnEnable);
                    else Scene.Call(mb, LifeEvent.OnDisable);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal int m_Epoch;

        public void Invoke(string methodName, float time)
        {
            Scene.s_Invokes.Add(new Scene.PendingInvoke { owner = this, method = methodName, due = Time.time + time });
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (m_GameObject == null || !m_GameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            Scene.s_Coroutines.Add(co);
            co.Step();
            return co;
        }
    }
}
