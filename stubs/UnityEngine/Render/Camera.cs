// Stand-in for UnityEngine.Camera: a plain holder of its values with the projections computed (the engine is not rebuilt; see README).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
        /// <summary>
        /// No viewport rect is kept, so the camera always covers the whole screen or texture, while
        /// Unity scales these by the camera's rect.
        /// </summary>
        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        /// <summary>
        /// The setter ignores its value, so aspect always follows the pixel size, unlike Unity,
        /// where setting it overrides that ratio.
        /// </summary>
        public float aspect { get { return (float)pixelWidth / pixelHeight; } set { } }

        float halfHeight(float _z)
        {
            return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * _z;
        }

        public Vector3 WorldToViewportPoint(Vector3 _p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (_p - transform.position);
            float hh = halfHeight(l.z), hw = hh * aspect;
            if (hh == 0f) return new Vector3(0.5f, 0.5f, l.z);
            return new Vector3(0.5f + l.x / (2f * hw), 0.5f + l.y / (2f * hh), l.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 _v)
        {
            float hh = halfHeight(_v.z), hw = hh * aspect;
            Vector3 l = new Vector3((_v.x - 0.5f) * 2f * hw, (_v.y - 0.5f) * 2f * hh, _v.z);
            return transform.position + transform.rotation * l;
        }

        public Vector3 WorldToScreenPoint(Vector3 _p)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(_p));
        }

        public Vector3 ScreenToWorldPoint(Vector3 _p)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(_p));
        }

        public Vector3 ScreenToViewportPoint(Vector3 _p)
        {
            return new Vector3(_p.x / pixelWidth, _p.y / pixelHeight, _p.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 _v)
        {
            return new Vector3(_v.x * pixelWidth, _v.y * pixelHeight, _v.z);
        }

        public Ray ViewportPointToRay(Vector3 _v)
        {
            Vector3 a = ViewportToWorldPoint(new Vector3(_v.x, _v.y, nearClipPlane));
            Vector3 b = ViewportToWorldPoint(new Vector3(_v.x, _v.y, farClipPlane));
            return new Ray(a, b - a);
        }

        public Ray ScreenPointToRay(Vector3 _p)
        {
            return ViewportPointToRay(ScreenToViewportPoint(_p));
        }
    }

    public struct Ray
    {
        Vector3 _m_origin;
        Vector3 _m_direction;

        public Ray(Vector3 _origin, Vector3 _direction)
        {
            _m_origin = _origin;
            _m_direction = _direction.normalized;
        }

        public Vector3 origin { get { return _m_origin; } set { _m_origin = value; } }
        public Vector3 direction { get { return _m_direction; } set { _m_direction = value.normalized; } }

        public Vector3 GetPoint(float _distance)
        {
            return _m_origin + _m_direction * _distance;
        }
    }
}
