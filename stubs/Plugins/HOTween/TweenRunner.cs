// Stand-in for HOTween's hidden driver component: advances the running tweens once a frame.
using UnityEngine;

namespace Holoville.HOTween.Core
{
    public class TweenRunner : MonoBehaviour
    {
        void Update()
        {
            HOTween.Step(Time.deltaTime);
        }
    }
}
