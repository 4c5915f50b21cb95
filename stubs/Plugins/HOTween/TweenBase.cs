// Stand-in for HOTween's common base of tweens and sequences: something that advances with time until finished.
namespace Holoville.HOTween
{
    public abstract class TweenBase
    {
        // Moves on by dt seconds; true once finished.
        internal abstract bool Advance(float dt);
    }
}
