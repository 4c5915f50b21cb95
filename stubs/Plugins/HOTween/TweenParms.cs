// Stand-in for HOTween's TweenParms: the end values by property name, and the easing, of a tween to make.
using System.Collections.Generic;

namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear,
    }

    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
        internal EaseType ease;

        public TweenParms Prop(string propertyName, object endValue)
        {
            props.Add(new KeyValuePair<string, object>(propertyName, endValue));
            return this;
        }

        public TweenParms Ease(EaseType easeType)
        {
            ease = easeType;
            return this;
        }
    }
}
