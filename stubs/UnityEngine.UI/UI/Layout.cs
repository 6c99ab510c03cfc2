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

        public RectTransform content { get { return _m_content; } set { _m_content = value; } }
        public RectTransform viewport { get { return _m_viewport; } set { _m_viewport = value; } }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        /// <summary>
        /// Unity derives this from where the content sits against the viewport; here it is the
        /// stored value, so moving the content directly leaves it unchanged.
        /// </summary>
        public float verticalNormalizedPosition { get { return _m_normalized.y; } set { setVertical(value); } }

        private void setVertical(float _value)
        {
            if (movementType != MovementType.Unrestricted) _value = Mathf.Clamp01(_value);
            Vector2 old = _m_normalized;
            _m_normalized.y = _value;
            RectTransform view = viewport != null ? viewport : transform as RectTransform;
            if (content != null && view != null)
            {
                Vector2 pos = content.anchoredPosition;
                pos.y = (1f - _value) * Math.Max(0f, content.rect.height - view.rect.height);
                content.anchoredPosition = pos;
            }
            if (old != _m_normalized) onValueChanged.Invoke(_m_normalized);
        }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public float matchWidthOrHeight { get; set; }
    }
}
