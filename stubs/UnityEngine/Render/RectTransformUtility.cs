// Stand-in for UnityEngine.RectTransformUtility; without a camera screen pixels are world units, as on an overlay canvas (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform _rect, Vector2 _screenPoint, Camera _cam, out Vector3 _worldPoint)
        {
            _worldPoint = _screenPoint;
            if (_rect == null) return false;
            // With no camera Unity casts a forward ray from the screen point onto the rect's
            // plane; here the point keeps z 0, whatever the rect's plane.
            if (_cam == null) return true;
            Ray ray = _cam.ScreenPointToRay(_screenPoint);
            Vector3 n = _rect.rotation * Vector3.back;
            float den = Vector3.Dot(ray.direction, n);
            if (Mathf.Abs(den) < 1E-06f) return false;
            float d = Vector3.Dot(_rect.position - ray.origin, n) / den;
            if (d < 0f) return false;
            _worldPoint = ray.GetPoint(d);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform _rect, Vector2 _screenPoint, Camera _cam, out Vector2 _localPoint)
        {
            _localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(_rect, _screenPoint, _cam, out Vector3 w)) return false;
            _localPoint = _rect.InverseTransformPoint(w);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform _rect, Vector2 _screenPoint, Camera _cam)
        {
            return ScreenPointToLocalPointInRectangle(_rect, _screenPoint, _cam, out Vector2 l) && _rect.rect.Contains(l);
        }

        public static Vector2 WorldToScreenPoint(Camera _cam, Vector3 _worldPoint)
        {
            return _cam == null ? (Vector2)_worldPoint : (Vector2)_cam.WorldToScreenPoint(_worldPoint);
        }
    }
}
