// Stand-in for TrueSync.TSMath: fixed-point helpers over FP (the library is not shipped; see README).
namespace TrueSync
{
    public static class TSMath
    {
        public static FP Abs(FP _v) { return FP.Abs(_v); }
        public static FP Min(FP _a, FP _b) { return _a < _b ? _a : _b; }
        public static FP Max(FP _a, FP _b) { return _a > _b ? _a : _b; }
        public static FP Clamp(FP _v, FP _min, FP _max) { return _v < _min ? _min : (_v > _max ? _max : _v); }
        public static FP Pow(FP _b, FP _e) { return FP.Pow(_b, _e); }
    }
}
