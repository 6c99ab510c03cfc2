// Stand-in for DG.Tweening.Ease and its curves (the DOTween library is not shipped; see README).
using System;

namespace DG.Tweening
{
    /// <summary>
    /// This enum lacks DOTween's Elastic, Bounce and Flash eases and its internal members, so code
    /// naming them does not compile against this stub.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InBack, OutBack, InOutBack
    }

    internal static class EaseCurve
    {
        private const float _g_back = 1.70158f;

        private static float power(float _t, int _n, int _mode)
        {
            if (_mode == 0)
            {
                return (float)Math.Pow(_t, _n);
            }
            if (_mode == 1)
            {
                return 1f - (float)Math.Pow(1f - _t, _n);
            }
            return _t < 0.5f ? (float)Math.Pow(2f * _t, _n) / 2f : 1f - (float)Math.Pow(2f - 2f * _t, _n) / 2f;
        }

        public static float evaluate(Ease _ease, float _t)
        {
            switch (_ease)
            {
                case Ease.Linear: return _t;
                case Ease.InSine: return 1f - (float)Math.Cos(_t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(_t * Math.PI / 2);
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * _t) - 1f) / 2f;
                case Ease.InQuad: case Ease.InCubic: case Ease.InQuart: case Ease.InQuint:
                    return power(_t, 2 + (_ease - Ease.InQuad) / 3, 0);
                // Unset is treated as OutQuad here, whereas DOTween replaces Unset with its
                // defaultEaseType setting, which is OutQuad unless changed.
                case Ease.OutQuad: case Ease.OutCubic: case Ease.OutQuart: case Ease.OutQuint: case Ease.Unset:
                    return power(_t, _ease == Ease.Unset ? 2 : 2 + (_ease - Ease.OutQuad) / 3, 1);
                case Ease.InOutQuad: case Ease.InOutCubic: case Ease.InOutQuart: case Ease.InOutQuint:
                    return power(_t, 2 + (_ease - Ease.InOutQuad) / 3, 2);
                case Ease.InExpo: return _t <= 0f ? 0f : (float)Math.Pow(2, 10 * _t - 10);
                case Ease.OutExpo: return _t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * _t);
                case Ease.InOutExpo:
                    if (_t <= 0f || _t >= 1f)
                    {
                        return _t;
                    }
                    return _t < 0.5f ? (float)Math.Pow(2, 20 * _t - 10) / 2f : (2f - (float)Math.Pow(2, -20 * _t + 10)) / 2f;
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1f - _t * _t);
                case Ease.OutCirc: return (float)Math.Sqrt(1f - (_t - 1f) * (_t - 1f));
                case Ease.InOutCirc:
                    return _t < 0.5f ? (1f - (float)Math.Sqrt(1f - 4f * _t * _t)) / 2f : ((float)Math.Sqrt(1f - (2f - 2f * _t) * (2f - 2f * _t)) + 1f) / 2f;
                case Ease.InBack: return (_g_back + 1f) * _t * _t * _t - _g_back * _t * _t;
                case Ease.OutBack: return 1f + (_g_back + 1f) * (float)Math.Pow(_t - 1f, 3) + _g_back * (float)Math.Pow(_t - 1f, 2);
                case Ease.InOutBack:
                    const float c2 = _g_back * 1.525f;
                    return _t < 0.5f ? (float)Math.Pow(2 * _t, 2) * ((c2 + 1) * 2 * _t - c2) / 2f
                        : ((float)Math.Pow(2 * _t - 2, 2) * ((c2 + 1) * (_t * 2 - 2) + c2) + 2) / 2f;
            }
            return _t;
        }
    }
}
