// Stand-in for Unity's particle components (ParticleSystem and the legacy ParticleEmitter/ParticleAnimator): keep their settings, emit nothing.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public float startSpeed = 5f;
        public int maxParticles = 1000;
        public float gravityModifier;

        public void Play(bool withChildren = true) { }
        public void Stop(bool withChildren = true) { }
        public void Clear() { }
        /// <summary>
        /// Nothing is advanced here; Unity runs the system forward by t seconds.
        /// </summary>
        public void Simulate(float t, bool withChildren, bool restart) { }
    }

    public class ParticleEmitter : Component
    {
        public float minSize;
        public float maxSize;
        public Vector3 worldVelocity;
        public Vector3 localVelocity;
        public Vector3 rndVelocity;
    }

    public class ParticleAnimator : Component
    {
        public Vector3 force;
        public Vector3 rndForce;
    }
}
