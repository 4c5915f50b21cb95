// Stand-in for Unity's legacy Animation, Animator and their states: they keep what is set on them; the legacy Animation animates nothing.
// No clip has any length, so a played animation is over at once; an Animator's played state lasts a few seconds.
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

    // A played state runs on with the game's time: its normalizedTime goes from 0 to 1 over StateLength seconds (no
    // clip is shipped to give its length) and stays at 1; before any Play it is 0.
    public class Animator : Behaviour
    {
        const float StateLength = 3f;
        float m_PlayedAt = -1f;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            if (m_PlayedAt >= 0f) info.normalizedTime = Mathf.Clamp01((Time.time - m_PlayedAt) / StateLength);
            return info;
        }
        public void Play(int stateNameHash) { m_PlayedAt = Time.time; }
        public void Update(float deltaTime) { if (m_PlayedAt >= 0f) m_PlayedAt -= deltaTime; }
    }
}
