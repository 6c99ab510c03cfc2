// Stand-in for DOTween's settings and shortcut extension methods (SetEase, OnUpdate..., Transform.DOScale).
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T _t, Ease _ease) where T : Tween { _t.easeType = _ease; return _t; }
        public static T OnUpdate<T>(this T _t, TweenCallback _action) where T : Tween { _t.onUpdate = _action; return _t; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// DOTween's own DOScale returns TweenerCore&lt;Vector3, Vector3, VectorOptions&gt;, not a
        /// plain Tweener.
        /// </summary>
        public static Tweener DOScale(this Transform _target, Vector3 _endValue, float _duration)
        {
            return DOTween.To(() => _target.localScale, x => _target.localScale = x, _endValue, _duration, _target);
        }
    }
}
