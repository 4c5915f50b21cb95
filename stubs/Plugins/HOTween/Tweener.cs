// Stand-in for HOTween's Tweener: moves named properties (or fields) of one object from where they are at its start to the end values.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    public class Tweener : TweenBase
    {
        readonly object m_Target;
        readonly float m_Duration;
        readonly TweenParms m_Parms;
        object[] m_From;
        float m_Elapsed;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            m_Target = target;
            m_Duration = duration;
            m_Parms = parms;
        }

        internal override bool Advance(float dt)
        {
            List<KeyValuePair<string, object>> props = m_Parms.props;
            if (m_From == null)
            {
                m_From = new object[props.Count];
                for (int i = 0; i < props.Count; i++)
                {
                    m_From[i] = Get(props[i].Key);
                }
            }
            m_Elapsed += dt;
            float k = m_Duration <= 0f ? 1f : Mathf.Clamp01(m_Elapsed / m_Duration);
            for (int i = 0; i < props.Count; i++)
            {
                Set(props[i].Key, Blend(m_From[i], props[i].Value, k));
            }
            return k >= 1f;
        }

        static object Blend(object from, object to, float k)
        {
            if (from is Vector3)
            {
                return Vector3.Lerp((Vector3)from, (Vector3)to, k);
            }
            if (from is float)
            {
                return Mathf.Lerp((float)from, System.Convert.ToSingle(to), k);
            }
            // Any other type, such as a Color, Vector2 or int, keeps its start value until the
            // tween ends and then jumps to the end value, whereas HOTween interpolates those types
            // too.
            return k >= 1f ? to : from;
        }

        object Get(string name)
        {
            PropertyInfo p = m_Target.GetType().GetProperty(name);
            return p != null ? p.GetValue(m_Target, null) : m_Target.GetType().GetField(name).GetValue(m_Target);
        }

        void Set(string name, object value)
        {
            PropertyInfo p = m_Target.GetType().GetProperty(name);
            if (p != null)
            {
                p.SetValue(m_Target, value, null);
            }
            else
            {
                m_Target.GetType().GetField(name).SetValue(m_Target, value);
            }
        }
    }
}
