// Stand-in for the Xffect particle-effect plug-in's XffectComponent: keeps its scale and camera; shows nothing.
using UnityEngine;

namespace Xft
{
    public class XffectComponent : MonoBehaviour
    {
        // The camera the effects face.
        public static Camera s_MyGameCamera;

        public float Scale = 1f;

        // Restarts the effect from its first frame (nothing to restart here).
        public void Reset() { }

        // Re-places the effect's parts after a move or a scale change (nothing to place here).
        public void ResetPostion() { }
    }
}
