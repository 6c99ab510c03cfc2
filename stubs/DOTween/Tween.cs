// Stand-in for DOTween's Tween/Tweener: a value moved from its start to an end value over time, driven by the engine's frames.
using System;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public object target;
        public float duration;
        /// <summary>
        /// This default is fixed here, whereas DOTween takes each new tween's ease from
        /// DOTween.defaultEaseType.
        /// </summary>
        public Ease easeType = Ease.OutQuad;
        public TweenCallback onUpdate;
        internal float _m_elapsed;
        internal bool _m_started;
        internal bool _m_complete;
        internal bool _m_killed;

        protected abstract bool targetGone();
        protected abstract void begin();
        protected abstract void apply(float _eased);

        // Moves the tween on by _dt seconds; returns false once it is over.
        internal bool step(float _dt)
        {
            if (_m_killed)
            {
                return false;
            }
            if (targetGone())
            {
                Kill();
                return false;
            }
            _m_elapsed += _dt;
            if (!_m_started)
            {
                _m_started = true;
                begin();
            }
            goTo(duration <= 0f ? 1f : Math.Min(1f, _m_elapsed / duration));
            return !_m_killed;
        }

        private void goTo(float _t)
        {
            apply(_t >= 1f ? 1f : EaseCurve.evaluate(easeType, _t));
            if (onUpdate != null)
            {
                onUpdate();
            }
            if (_t >= 1f && !_m_complete)
            {
                _m_complete = true;
                // Reaching the end always kills the tween in this stub. In DOTween,
                // SetAutoKill(false) keeps a completed tween alive, and no such setting exists
                // here.
                Kill();
            }
        }

        public void Complete()
        {
            if (_m_killed || _m_complete)
            {
                return;
            }
            if (!_m_started)
            {
                _m_started = true;
                begin();
            }
            goTo(1f);
        }

        public void Kill(bool _complete = false)
        {
            if (_m_killed)
            {
                return;
            }
            if (_complete)
            {
                Complete();
            }
            if (_m_killed)
            {
                return;
            }
            _m_killed = true;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly DOGetter<T> _m_getter;
        private readonly DOSetter<T> _m_setter;
        private readonly Func<T, T, float, T> _m_lerp;
        private readonly T _m_end;
        private T _m_start;

        public ValueTweener(DOGetter<T> _getter, DOSetter<T> _setter, T _end, float _duration, Func<T, T, float, T> _lerp, object _target)
        {
            _m_getter = _getter;
            _m_setter = _setter;
            _m_end = _end;
            _m_lerp = _lerp;
            duration = _duration;
            target = _target;
        }

        protected override bool targetGone()
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            return target != null && o == null;
        }

        protected override void begin()
        {
            _m_start = _m_getter();
        }

        protected override void apply(float _eased)
        {
            _m_setter(_eased >= 1f ? _m_end : _m_lerp(_m_start, _m_end, _eased));
        }
    }
}
