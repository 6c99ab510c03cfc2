// Stand-in for DG.Tweening.DOTween: creates tweens and runs them each frame from a hidden engine object.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> _g_tweens = new List<Tween>();
        private static DOTweenComponent _g_runner;

        public static Tweener To(DOGetter<float> _getter, DOSetter<float> _setter, float _endValue, float _duration)
        {
            return add(new ValueTweener<float>(_getter, _setter, _endValue, _duration, (a, b, t) => a + (b - a) * t, null));
        }

        internal static Tweener To(DOGetter<Vector3> _getter, DOSetter<Vector3> _setter, Vector3 _endValue, float _duration, object _target)
        {
            return add(new ValueTweener<Vector3>(_getter, _setter, _endValue, _duration, Vector3.LerpUnclamped, _target));
        }

        internal static T add<T>(T _tween) where T : Tween
        {
            if (_g_runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _g_runner = go.AddComponent<DOTweenComponent>();
            }
            _g_tweens.Add(_tween);
            return _tween;
        }

        internal static void update(float _dt)
        {
            foreach (Tween t in _g_tweens.ToArray())
            {
                if (!t.step(_dt))
                {
                    _g_tweens.Remove(t);
                }
            }
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            // Every tween here moves by scaled Time.deltaTime in Update. DOTween also offers
            // unscaled time and late, fixed or manual updates through SetUpdate.
            DOTween.update(Time.deltaTime);
        }
    }
}
