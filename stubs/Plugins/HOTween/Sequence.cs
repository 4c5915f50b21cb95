// Stand-in for HOTween's Sequence and SequenceParms: tweens played one after another.
using System.Collections.Generic;

namespace Holoville.HOTween
{
    public class SequenceParms
    {
    }

    public class Sequence : TweenBase
    {
        readonly List<TweenBase> m_Items = new List<TweenBase>();
        int m_Current;

        public Sequence(SequenceParms parms)
        {
        }

        // Adds a tween at the end; it now runs only as part of this sequence.
        public void Append(TweenBase item)
        {
            HOTween.Stop(item);
            m_Items.Add(item);
        }

        public void Play()
        {
            HOTween.Run(this);
        }

        internal override bool Advance(float dt)
        {
            while (m_Current < m_Items.Count)
            {
                if (!m_Items[m_Current].Advance(dt))
                {
                    return false;
                }
                m_Current++;
                dt = 0f;
            }
            return true;
        }
    }
}
