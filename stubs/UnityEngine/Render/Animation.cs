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
        public int intParameter { get; set; }
        public float floatParameter { get; set; }
        public string stringParameter { get; set; } = "";
        public Object objectReferenceParameter { get; set; }
        public SendMessageOptions messageOptions { get; set; }
    }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> _m_events = new List<AnimationEvent>();

        public AnimationEvent[] events
        {
            get { return _m_events.ToArray(); }
            set { _m_events.Clear(); _m_events.AddRange(value); }
        }

        public void AddEvent(AnimationEvent _evt)
        {
            _m_events.Add(_evt);
        }

        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
    }

    public enum WrapMode
    {
        Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8
    }

    public enum PlayMode
    {
        StopSameLayer = 0, StopAll = 4
    }

    public struct AnimatorStateInfo
    {
        internal int _m_hash;
        internal float _m_time;
        internal float _m_length;

        public int fullPathHash { get { return _m_hash; } }
        public int shortNameHash { get { return _m_hash; } }
        public int nameHash { get { return _m_hash; } }
        public float length { get { return _m_length; } }
        public float normalizedTime { get { return _m_length > 0f ? _m_time / _m_length : 0f; } }
        public float speed { get { return 1f; } }
        public bool loop { get { return false; } }
        public bool IsName(string _name) { return Animator.StringToHash(_name) == _m_hash; }
        public bool IsTag(string _tag) { return false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> _m_params = new Dictionary<int, object>();
        readonly Dictionary<int, int> _m_layerState = new Dictionary<int, int>();
        readonly Dictionary<int, float> _m_layerStart = new Dictionary<int, float>();

        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return true; } }
        public bool hasBoundPlayables { get { return false; } }
        public int layerCount { get { return 1; } }

        public static int StringToHash(string _name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in _name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        T get<T>(int _id, T _def) { return _m_params.TryGetValue(_id, out object v) && v is T t ? t : _def; }

        public void SetBool(string _name, bool _v) { _m_params[StringToHash(_name)] = _v; }
        public void SetBool(int _id, bool _v) { _m_params[_id] = _v; }
        public bool GetBool(string _name) { return get(StringToHash(_name), false); }
        public bool GetBool(int _id) { return get(_id, false); }
        public void SetFloat(string _name, float _v) { _m_params[StringToHash(_name)] = _v; }
        public void SetFloat(int _id, float _v) { _m_params[_id] = _v; }
        public void SetFloat(string _name, float _v, float _dampTime, float _deltaTime) { SetFloat(_name, _v); }
        public float GetFloat(string _name) { return get(StringToHash(_name), 0f); }
        public float GetFloat(int _id) { return get(_id, 0f); }
        public void SetInteger(string _name, int _v) { _m_params[StringToHash(_name)] = _v; }
        public void SetInteger(int _id, int _v) { _m_params[_id] = _v; }
        public int GetInteger(string _name) { return get(StringToHash(_name), 0); }
        public int GetInteger(int _id) { return get(_id, 0); }
        public void SetTrigger(string _name) { _m_params[StringToHash(_name)] = true; }
        public void SetTrigger(int _id) { _m_params[_id] = true; }
        public void ResetTrigger(string _name) { _m_params.Remove(StringToHash(_name)); }
        public void ResetTrigger(int _id) { _m_params.Remove(_id); }

        public void Play(string _stateName, int _layer = -1, float _normalizedTime = 0f) { Play(StringToHash(_stateName), _layer, _normalizedTime); }

        public void Play(int _stateNameHash, int _layer = -1, float _normalizedTime = 0f)
        {
            int l = _layer < 0 ? 0 : _layer;
            _m_layerState[l] = _stateNameHash;
            _m_layerStart[l] = Time.time - _normalizedTime;
        }

        public void CrossFade(string _stateName, float _duration, int _layer = -1, float _normalizedTime = 0f) { Play(_stateName, _layer, _normalizedTime); }
        public void CrossFadeInFixedTime(string _stateName, float _duration, int _layer = -1) { Play(_stateName, _layer); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int _layer)
        {
            AnimatorStateInfo i = new AnimatorStateInfo { _m_length = 1f };
            if (_m_layerState.TryGetValue(_layer, out int h))
            {
                i._m_hash = h;
                i._m_time = (Time.time - _m_layerStart[_layer]) * speed;
            }
            return i;
        }

        public bool HasState(int _layer, int _stateID) { return true; }
        public void Rebind() { _m_params.Clear(); _m_layerState.Clear(); }
        public void Update(float _deltaTime) { }
        public void SetLayerWeight(int _layer, float _weight) { }
        public float GetLayerWeight(int _layer) { return 1f; }
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate = 0, CullUpdateTransforms = 1, CullCompletely = 2
    }

    public enum AnimatorUpdateMode
    {
        Normal = 0, AnimatePhysics = 1, UnscaledTime = 2
    }

    public class AnimationState
    {
        public string name { get; set; }
        public AnimationClip clip { get; set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
        public float weight { get; set; } = 1f;
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _m_states = new List<AnimationState>();
        string _m_playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return _m_playing != null; } }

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

        public int GetClipCount()
        {
            return _m_states.Count;
        }

        public AnimationClip GetClip(string _name)
        {
            return this[_name]?.clip;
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
            _m_playing = clip != null ? clip.name : _m_states[0].name;
            return true;
        }

        public bool Play(PlayMode _mode)
        {
            return Play();
        }

        public bool Play(string _animation)
        {
            return Play(_animation, PlayMode.StopSameLayer);
        }

        public bool Play(string _animation, PlayMode _mode)
        {
            AnimationState s = this[_animation];
            if (s == null) return false;
            s.time = 0f;
            _m_playing = _animation;
            return true;
        }

        public void CrossFade(string _animation, float _fadeLength = 0.3f, PlayMode _mode = PlayMode.StopSameLayer)
        {
            Play(_animation, _mode);
        }

        public bool IsPlaying(string _name)
        {
            return _m_playing == _name;
        }

        public void Stop()
        {
            _m_playing = null;
        }

        public void Stop(string _name)
        {
            if (_m_playing == _name) _m_playing = null;
        }

        public void Rewind()
        {
            foreach (AnimationState s in _m_states) s.time = 0f;
        }

        public void Rewind(string _name)
        {
            AnimationState s = this[_name];
            if (s != null) s.time = 0f;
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
