// Stand-in for UnityEngine.ParticleSystem: nothing is emitted (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        public void Play(bool _withChildren)
        {
            if (_withChildren) each(p => p.Play(false));
        }

        /// <summary>
        /// The stop behavior is ignored; Unity clears live particles for StopEmittingAndClear.
        /// </summary>
        public void Stop(bool _withChildren, ParticleSystemStopBehavior _stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
            if (_withChildren) each(p => p.Stop(false));
        }

        public void Simulate(float _t, bool _withChildren = true, bool _restart = true)
        {
        }

        void each(System.Action<ParticleSystem> _a)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
            {
                if (p != this) _a(p);
            }
        }
    }

    public enum ParticleSystemStopBehavior
    {
        StopEmittingAndClear = 0, StopEmitting = 1
    }
}
