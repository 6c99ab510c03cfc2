// Stand-in for UnityEngine.RectTransform (the engine is not rebuilt; see README).
namespace UnityEngine
{
    /// <summary>
    /// Keeps a UI rect as anchors, pivot and size delta over the local position: the anchor
    /// reference point is the pivot's place inside the anchor box of the parent rect, and
    /// anchoredPosition is the local position less that point.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        internal Vector2 _m_anchorMin = new Vector2(0.5f, 0.5f);
        internal Vector2 _m_anchorMax = new Vector2(0.5f, 0.5f);
        internal Vector2 _m_pivot = new Vector2(0.5f, 0.5f);
        internal Vector2 _m_sizeDelta = new Vector2(100f, 100f);

        public enum Axis
        {
            Horizontal = 0,
            Vertical = 1
        }

        Rect parentRect
        {
            get
            {
                if (_m_parent is RectTransform p) return p.rect;
                return new Rect(-Screen.width / 2f, -Screen.height / 2f, Screen.width, Screen.height);
            }
        }

        Vector2 anchorRef
        {
            get
            {
                Rect pr = parentRect;
                Vector2 a = _m_anchorMin + Vector2.Scale(_m_anchorMax - _m_anchorMin, _m_pivot);
                return pr.min + Vector2.Scale(pr.size, a);
            }
        }

        public Vector2 anchorMin
        {
            get { return _m_anchorMin; }
            set { Vector2 ap = anchoredPosition; _m_anchorMin = value; anchoredPosition = ap; }
        }

        public Vector2 anchorMax
        {
            get { return _m_anchorMax; }
            set { Vector2 ap = anchoredPosition; _m_anchorMax = value; anchoredPosition = ap; }
        }

        public Vector2 pivot
        {
            get { return _m_pivot; }
            set { _m_pivot = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return (Vector2)_m_localPosition - anchorRef; }
            set
            {
                Vector2 p = anchorRef + value;
                localPosition = new Vector3(p.x, p.y, _m_localPosition.z);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = _m_sizeDelta + Vector2.Scale(parentRect.size, _m_anchorMax - _m_anchorMin);
                return new Rect(-_m_pivot.x * size.x, -_m_pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis _axis, float _size)
        {
            int i = (int)_axis;
            Vector2 sd = _m_sizeDelta;
            sd[i] = _size - parentRect.size[i] * (_m_anchorMax[i] - _m_anchorMin[i]);
            _m_sizeDelta = sd;
        }

        public void GetLocalCorners(Vector3[] _corners)
        {
            Rect r = rect;
            _corners[0] = new Vector3(r.xMin, r.yMin);
            _corners[1] = new Vector3(r.xMin, r.yMax);
            _corners[2] = new Vector3(r.xMax, r.yMax);
            _corners[3] = new Vector3(r.xMax, r.yMin);
        }

        public void GetWorldCorners(Vector3[] _corners)
        {
            GetLocalCorners(_corners);
            for (int i = 0; i < 4; i++) _corners[i] = TransformPoint(_corners[i]);
        }
    }
}
