// Stand-in for UnityEngine.Animator and Animation: they keep their parameters and state names, nothing moves (the engine is not rebuilt; see README).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public float time { get; set; }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> _m_events = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent _evt)
        {
            _m_events.Add(_evt);
        }

        public AnimationEvent[] events
        {
            get { return _m_events.ToArray(); }
        }

        public float length { get; set; } = 1f;
    }

    public enum PlayMode
    {
        StopSameLayer = 0, StopAll = 4
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> _m_params = new Dictionary<int, object>();
        readonly Dictionary<int, int> _m_layerState = new Dictionary<int, int>();
        readonly Dictionary<int, float> _m_layerStart = new Dictionary<int, float>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public static int StringToHash(string _name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in _name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        /// <summary>
        /// Any name is stored, even one the controller does not define, unlike Unity, which ignores
        /// such a parameter and logs a warning.
        /// </summary>
        public void SetBool(string _name, bool _v) { _m_params[StringToHash(_name)] = _v; }
        public void SetFloat(string _name, float _v) { _m_params[StringToHash(_name)] = _v; }
        public void SetInteger(string _name, int _v) { _m_params[StringToHash(_name)] = _v; }

        public void Play(string _stateName, int _layer = -1, float _normalizedTime = 0f) { Play(StringToHash(_stateName), _layer, _normalizedTime); }

        public void Play(int _stateNameHash, int _layer = -1, float _normalizedTime = 0f)
        {
            int l = _layer < 0 ? 0 : _layer;
            _m_layerState[l] = _stateNameHash;
            _m_layerStart[l] = Time.time - _normalizedTime;
        }

        /// <summary>
        /// Does nothing, unlike Unity, which steps the animator forward by the given time.
        /// </summary>
        public void Update(float _deltaTime) { }
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _m_states = new List<AnimationState>();

        public AnimationClip clip { get; set; }

        public AnimationState this[string _name]
        {
            get { return _m_states.Find(s => s.name == _name) ?? _blankState(_name); }
        }

        // A blank placeholder holds the clips its prefab would: the one asked for is made.
        AnimationState _blankState(string _name)
        {
            if (!gameObject._m_isBlank) return null;
            AddClip(new AnimationClip { name = _name }, _name);
            return _m_states[_m_states.Count - 1];
        }

        public void AddClip(AnimationClip _clip, string _newName)
        {
            RemoveClip(_newName);
            _m_states.Add(new AnimationState { name = _newName, clip = _clip });
        }

        public void RemoveClip(string _clipName)
        {
            _m_states.RemoveAll(s => s.name == _clipName);
        }

        public bool Play()
        {
            if (clip == null && _m_states.Count == 0) return false;
            return true;
        }

        public bool Play(string _animation)
        {
            return Play(_animation, PlayMode.StopSameLayer);
        }

        /// <summary>
        /// The mode is ignored and the state's time is only set to zero, so nothing plays, unlike
        /// Unity.
        /// </summary>
        public bool Play(string _animation, PlayMode _mode)
        {
            AnimationState s = this[_animation];
            if (s == null) return false;
            s.time = 0f;
            return true;
        }

        /// <summary>
        /// Stop and Sample do nothing here, while Unity stops and rewinds the animations or applies
        /// the current pose.
        /// </summary>
        public void Stop()
        {
        }

        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return _m_states.ToArray().GetEnumerator();
        }
    }
}
