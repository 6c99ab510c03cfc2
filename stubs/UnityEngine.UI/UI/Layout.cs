// Stand-in for UnityEngine.UI's scrolling, layout, canvas scaler and raycaster (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public enum ScrollbarVisibility { Permanent, AutoHide, AutoHideAndExpandViewport }

        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        private Vector2 _m_normalized = new Vector2(0f, 1f);

        private RectTransform _m_content;
        private RectTransform _m_viewport;
        private Scrollbar _m_horizontalScrollbar;
        private Scrollbar _m_verticalScrollbar;

        public RectTransform content { get { return _m_content; } set { _m_content = value; } }
        public RectTransform viewport { get { return _m_viewport; } set { _m_viewport = value; } }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float elasticity { get; set; } = 0.1f;
        public bool inertia { get; set; } = true;
        public float decelerationRate { get; set; } = 0.135f;
        public float scrollSensitivity { get; set; } = 1f;
        public Scrollbar horizontalScrollbar { get { return _m_horizontalScrollbar; } set { _m_horizontalScrollbar = value; } }
        public Scrollbar verticalScrollbar { get { return _m_verticalScrollbar; } set { _m_verticalScrollbar = value; } }
        public ScrollbarVisibility horizontalScrollbarVisibility { get; set; }
        public ScrollbarVisibility verticalScrollbarVisibility { get; set; }
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        public Vector2 normalizedPosition
        {
            get { return _m_normalized; }
            set { setNormalized(0, value.x); setNormalized(1, value.y); }
        }

        public float horizontalNormalizedPosition { get { return _m_normalized.x; } set { setNormalized(0, value); } }
        public float verticalNormalizedPosition { get { return _m_normalized.y; } set { setNormalized(1, value); } }

        public virtual void StopMovement() { velocity = Vector2.zero; }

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

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }
        public bool childForceExpandWidth { get; set; } = true;
        public bool childForceExpandHeight { get; set; } = true;
        public bool childControlWidth { get; set; } = true;
        public bool childControlHeight { get; set; } = true;
        public bool childScaleWidth { get; set; }
        public bool childScaleHeight { get; set; }
        public bool reverseArrangement { get; set; }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft, UpperRight, LowerLeft, LowerRight }
        public enum Axis { Horizontal, Vertical }
        public enum Constraint { Flexible, FixedColumnCount, FixedRowCount }

        private int _m_constraintCount = 2;

        public Corner startCorner { get; set; }
        public Axis startAxis { get; set; }
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; } = Vector2.zero;
        public Constraint constraint { get; set; }
        public int constraintCount { get { return _m_constraintCount; } set { _m_constraintCount = Math.Max(1, value); } }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour
    {
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public float flexibleWidth { get; set; } = -1f;
        public float flexibleHeight { get; set; } = -1f;
        public int layoutPriority { get; set; } = 1;
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }
        public FitMode horizontalFit { get; set; }
        public FitMode verticalFit { get; set; }
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        public ScaleMode uiScaleMode { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
    }

    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None, TwoD, ThreeD, All }

        public bool ignoreReversedGraphics { get; set; } = true;
        public BlockingObjects blockingObjects { get; set; }

        public override Camera eventCamera
        {
            get
            {
                Canvas c = UIFind.get<Canvas>(this);
                return c == null || c.renderMode == RenderMode.ScreenSpaceOverlay ? null : c.worldCamera;
            }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { }
    }
}
