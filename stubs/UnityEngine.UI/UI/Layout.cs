// Stand-in for UnityEngine.UI's scrolling and canvas scaler (the engine is not rebuilt; see README).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        private Vector2 _m_normalized = new Vector2(0f, 1f);

        private RectTransform _m_content;
        private RectTransform _m_viewport;
        private Scrollbar _m_horizontalScrollbar;
        private Scrollbar _m_verticalScrollbar;

        public RectTransform content { get { return _m_content; } set { _m_content = value; } }
        public RectTransform viewport { get { return _m_viewport; } set { _m_viewport = value; } }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public Scrollbar horizontalScrollbar { get { return _m_horizontalScrollbar; } set { _m_horizontalScrollbar = value; } }
        public Scrollbar verticalScrollbar { get { return _m_verticalScrollbar; } set { _m_verticalScrollbar = value; } }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        public float verticalNormalizedPosition { get { return _m_normalized.y; } set { setNormalized(1, value); } }

        private void setNormalized(int _axis, float _value)
        {
            if (movementType != MovementType.Unrestricted) _value = Mathf.Clamp01(_value);
            Vector2 old = _m_normalized;
            if (_axis == 0) _m_normalized.x = _value; else _m_normalized.y = _value;
            RectTransform view = viewport != null ? viewport : transform as RectTransform;
            if (content != null && view != null)
            {
                Vector2 pos = content.anchoredPosition;
                if (_axis == 0)
                {
                    float hidden = Math.Max(0f, content.rect.width - view.rect.width);
                    pos.x = -_value * hidden;
                }
                else
                {
                    float hidden = Math.Max(0f, content.rect.height - view.rect.height);
                    pos.y = (1f - _value) * hidden;
                }
                content.anchoredPosition = pos;
            }
            if (_axis == 0 && horizontalScrollbar != null) horizontalScrollbar.SetValueWithoutNotify(_value);
            if (_axis == 1 && verticalScrollbar != null) verticalScrollbar.SetValueWithoutNotify(_value);
            if (old != _m_normalized) onValueChanged.Invoke(_m_normalized);
        }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public float matchWidthOrHeight { get; set; }
    }
}
