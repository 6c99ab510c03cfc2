// Stand-in for UnityEngine.ParticleSystem: it keeps its play state and main values, nothing is emitted (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        float _m_startedAt = -1f;
        bool _m_paused;
        internal float _m_duration = 5f, _m_speed = 1f;
        internal bool _m_loop = true, _m_playOnAwake = true;
        internal MinMaxCurve _m_startDelay, _m_startLifetime = 5f;

        public struct MinMaxCurve
        {
            public float constant;
            public float constantMin;
            public float constantMax;

            public MinMaxCurve(float _constant)
            {
                constant = constantMin = constantMax = _constant;
            }

            public static implicit operator MinMaxCurve(float _constant)
            {
                return new MinMaxCurve(_constant);
            }
        }

        public struct MainModule
        {
            readonly ParticleSystem _m_ps;

            internal MainModule(ParticleSystem _ps)
            {
                _m_ps = _ps;
            }

            public float duration { get { return _m_ps._m_duration; } set { _m_ps._m_duration = value; } }
            public bool loop { get { return _m_ps._m_loop; } set { _m_ps._m_loop = value; } }
            public bool playOnAwake { get { return _m_ps._m_playOnAwake; } set { _m_ps._m_playOnAwake = value; } }
            public float simulationSpeed { get { return _m_ps._m_speed; } set { _m_ps._m_speed = value; } }
            public MinMaxCurve startDelay { get { return _m_ps._m_startDelay; } set { _m_ps._m_startDelay = value; } }
            public MinMaxCurve startLifetime { get { return _m_ps._m_startLifetime; } set { _m_ps._m_startLifetime = value; } }
        }

        public MainModule main { get { return new MainModule(this); } }
        public bool isPaused { get { return _m_paused; } }
        public bool isStopped { get { return !isPlaying; } }
        public bool isEmitting { get { return isPlaying; } }
        public int particleCount { get { return 0; } }
        public float time { get { return _m_startedAt < 0f ? 0f : (Time.time - _m_startedAt) * _m_speed; } set { } }

        public bool isPlaying
        {
            get { return _m_startedAt >= 0f && !_m_paused && (_m_loop || time < _m_duration + _m_startLifetime.constantMax); }
        }

        public void Play() { Play(true); }
        public void Stop() { Stop(true); }
        public void Pause() { Pause(true); }
        public void Clear() { Clear(true); }

        public void Play(bool _withChildren)
        {
            if (!_m_paused) _m_startedAt = Time.time;
            _m_paused = false;
            if (_withChildren) each(p => p.Play(false));
        }

        public void Stop(bool _withChildren, ParticleSystemStopBehavior _stopBehavior = ParticleSystemStopBehavior.StopEmitting)
        {
            _m_startedAt = -1f;
            _m_paused = false;
            if (_withChildren) each(p => p.Stop(false));
        }

        public void Pause(bool _withChildren)
        {
            _m_paused = true;
            if (_withChildren) each(p => p.Pause(false));
        }

        public void Clear(bool _withChildren)
        {
            if (_withChildren) each(p => p.Clear(false));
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
