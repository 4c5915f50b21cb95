// Stand-in for Unity's legacy Animation, Animator and their states: they keep what is set on them and animate nothing.
// No clip has any length, so a played animation is over at once.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public AnimationClip clip;

        public static implicit operator bool(AnimationState state) { return !ReferenceEquals(state, null); }

        public WrapMode wrapMode;
        public float time;
        public float speed = 1f;
        public float length { get { return 0f; } }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public WrapMode wrapMode;

        // every clip name is known: a blank clip and its state, made when first asked for
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!m_States.TryGetValue(name, out s))
                {
                    s = new AnimationState();
                    s.name = name;
                    s.clip = new AnimationClip();
                    s.clip.name = name;
                    m_States[name] = s;
                }
                return s;
            }
        }

        public bool isPlaying { get { return false; } }
        public bool IsPlaying(string name) { return false; }
        public bool Play(string animation) { return false; }
        public AnimationClip GetClip(string name) { return this[name].clip; }
    }

    // a curve that NGUI tweens carry; nothing here evaluates it
    public class AnimationCurve
    {
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public class Animator : Behaviour
    {
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public void Play(int stateNameHash) { }
        public void Update(float deltaTime) { }
    }
}
