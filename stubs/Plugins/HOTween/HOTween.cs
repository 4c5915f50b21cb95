// Stand-in for HOTween's HOTween entry class: starts tweens and runs them on the engine's frames.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
    public class HOTween
    {
        static readonly List<TweenBase> s_Running = new List<TweenBase>();
        static TweenRunner s_Runner;

        // Starts moving the properties named in parms of target to their end values over duration seconds.
        public static Tweener To(object target, float duration, TweenParms parms)
        {
            Tweener t = new Tweener(target, duration, parms);
            Run(t);
            return t;
        }

        internal static void Run(TweenBase t)
        {
            if (s_Runner == null)
            {
                GameObject go = new GameObject("HOTween");
                Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<TweenRunner>();
            }
            if (!s_Running.Contains(t))
            {
                s_Running.Add(t);
            }
        }

        internal static void Stop(TweenBase t)
        {
            s_Running.Remove(t);
        }

        // One frame of every running tween; finished ones leave the list.
        internal static void Step(float dt)
        {
            foreach (TweenBase t in s_Running.ToArray())
            {
                if (t.Advance(dt))
                {
                    s_Running.Remove(t);
                }
            }
        }
    }
}
