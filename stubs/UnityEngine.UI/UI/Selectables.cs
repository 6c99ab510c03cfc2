// Stand-in for UnityEngine.UI's selectables: Selectable, Button, Toggle, ToggleGroup, Slider, InputField (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour
    {
        private bool _m_interactable = true;

        public bool interactable { get { return _m_interactable; } set { _m_interactable = value; } }

        public virtual bool IsInteractable()
        {
            if (!_m_interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = UIFind.get<CanvasGroup>(t);
                if (g != null && g.enabled)
                {
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) break;
                }
            }
            return true;
        }

        public virtual void Select()
        {
            EventSystem es = EventSystem.current;
            if (es != null && !es.alreadySelecting) es.SetSelectedGameObject(gameObject);
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        private ButtonClickedEvent _m_onClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return _m_onClick; } set { _m_onClick = value; } }

        private void press()
        {
            if (IsActive() && IsInteractable()) _m_onClick.Invoke();
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left) press();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        private bool _m_isOn;
        private ToggleGroup _m_group;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn { get { return _m_isOn; } set { set(value, true); } }
        public void SetIsOnWithoutNotify(bool value) { set(value, false); }

        public ToggleGroup group
        {
            get { return _m_group; }
            set
            {
                if (_m_group != null) _m_group.UnregisterToggle(this);
                _m_group = value;
                if (_m_group != null && IsActive()) _m_group.RegisterToggle(this);
                if (_m_group != null && _m_isOn && IsActive()) _m_group.NotifyToggleOn(this);
            }
        }

        protected override void Awake()
        {
            if (_m_group != null && _m_group.gameObject._m_isBlank && _m_group.transform.parent == transform && _m_group.name == "_m_group")
            {
                _m_group.transform.SetParent(null, false);
                DestroyImmediate(_m_group.gameObject);
                _m_group = null;
            }
        }

        protected override void OnEnable()
        {
            if (_m_group != null)
            {
                _m_group.RegisterToggle(this);
                if (_m_isOn) _m_group.NotifyToggleOn(this);
            }
        }

        protected override void OnDisable()
        {
            if (_m_group != null) _m_group.UnregisterToggle(this);
        }

        private void set(bool _value, bool _notify)
        {
            if (_m_isOn == _value) return;
            _m_isOn = _value;
            if (_m_group != null && _m_group.isActiveAndEnabled && IsActive())
            {
                if (_m_isOn || (!_m_group.allowSwitchOff && !_m_group.AnyTogglesOn()))
                {
                    _m_isOn = true;
                    _m_group.NotifyToggleOn(this, _notify);
                }
            }
            if (_notify) onValueChanged.Invoke(_m_isOn);
        }

        private void press()
        {
            if (IsActive() && IsInteractable()) isOn = !isOn;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left) press();
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        private readonly List<Toggle> _m_toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }

        public void RegisterToggle(Toggle toggle) { if (!_m_toggles.Contains(toggle)) _m_toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { _m_toggles.Remove(toggle); }

        /// <summary>
        /// Unity throws an ArgumentException when the toggle is not registered in this group; here
        /// any toggle is accepted and every other registered toggle is switched off.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true)
        {
            foreach (Toggle t in _m_toggles.ToArray())
            {
                if (t == toggle) continue;
                if (sendCallback) t.isOn = false;
                else t.SetIsOnWithoutNotify(false);
            }
        }

        public bool AnyTogglesOn() { return _m_toggles.Any(t => t.isOn); }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        private float _m_value;
        private RectTransform _m_fillRect;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public RectTransform fillRect { get { return _m_fillRect; } set { _m_fillRect = value; updateVisuals(); } }

        // From 0 to 1 (the range's ends are the defaults: nothing sets them).
        public virtual float value
        {
            get { return _m_value; }
            set
            {
                float v = Mathf.Clamp01(value);
                if (_m_value == v) return;
                _m_value = v;
                updateVisuals();
                onValueChanged.Invoke(v);
            }
        }

        private void updateVisuals()
        {
            if (_m_fillRect == null) return;
            _m_fillRect.anchorMin = Vector2.zero;
            _m_fillRect.anchorMax = new Vector2(_m_value, 1f);
        }
    }

    public class InputField : Selectable
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        private string _m_text = string.Empty;
        private int _m_characterLimit;
        private Text _m_textComponent;
        private bool _m_focused;

        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        private Graphic _m_placeholder;
        public Graphic placeholder { get { return _m_placeholder; } set { _m_placeholder = value; updateLabel(); } }
        public ContentType contentType { get; set; }
        public InputType inputType { get; set; }
        public bool readOnly { get; set; }
        public char asteriskChar { get; set; } = '*';

        public int characterLimit
        {
            get { return _m_characterLimit; }
            set { _m_characterLimit = Math.Max(0, value); updateLabel(); }
        }

        /// <summary>
        /// Unity's getter only returns the assigned Text; this one creates a child object named
        /// Text with a Text component on first read, so reading it changes the hierarchy.
        /// </summary>
        public Text textComponent
        {
            get
            {
                if (_m_textComponent == null)
                {
                    GameObject go = new GameObject("Text");
                    go.transform.SetParent(transform, false);
                    _m_textComponent = go.AddComponent<Text>();
                    updateLabel();
                }
                return _m_textComponent;
            }
            set { _m_textComponent = value; updateLabel(); }
        }

        internal Text textComponentRaw { get { return _m_textComponent; } }
        public string text { get { return _m_text; } set { setText(value, true); } }

        /// <summary>
        /// Unity also filters characters by content type here (an IntegerNumber field drops
        /// letters); this stub applies only the null check and the character limit.
        /// </summary>
        private void setText(string _value, bool _notify)
        {
            string v = _value ?? string.Empty;
            if (_m_characterLimit > 0 && v.Length > _m_characterLimit) v = v.Substring(0, _m_characterLimit);
            if (v == _m_text) return;
            _m_text = v;
            updateLabel();
            if (_notify) onValueChanged.Invoke(_m_text);
        }

        internal string displayText
        {
            get
            {
                bool password = contentType == ContentType.Password || inputType == InputType.Password;
                return password ? new string(asteriskChar, _m_text.Length) : _m_text;
            }
        }

        private void updateLabel()
        {
            if (_m_textComponent == null) return;
            _m_textComponent.text = displayText;
            if (placeholder != null) placeholder.enabled = _m_text.Length == 0;
        }

        public float preferredHeight { get { return textComponent.preferredHeight; } }

        /// <summary>
        /// Unity defers activation to its next update and also requires a text component with a
        /// font; here focus and selection happen at once.
        /// </summary>
        public void ActivateInputField() { if (IsActive() && IsInteractable()) { _m_focused = true; Select(); } }

        public void DeactivateInputField()
        {
            if (!_m_focused) return;
            _m_focused = false;
            onEndEdit.Invoke(_m_text);
        }

        protected override void OnDisable() { _m_focused = false; }
    }
}
