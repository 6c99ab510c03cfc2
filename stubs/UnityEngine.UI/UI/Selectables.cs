// Stand-in for UnityEngine.UI's selectables: Selectable, Button, Toggle, ToggleGroup, Slider, Scrollbar, InputField (the engine is not rebuilt; see README).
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
        public enum Transition { None, ColorTint, SpriteSwap, Animation }

        private bool _m_interactable = true;
        [NonSerialized] private Graphic _m_targetGraphic;

        public bool interactable { get { return _m_interactable; } set { _m_interactable = value; } }
        public Transition transition { get; set; } = Transition.ColorTint;
        public Graphic targetGraphic { get { return _m_targetGraphic != null ? _m_targetGraphic : UIFind.get<Graphic>(this); } set { _m_targetGraphic = value; } }
        public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }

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

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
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

        public virtual void OnSubmit(BaseEventData eventData) { press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ToggleTransition { None, Fade }

        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        private bool _m_isOn;
        private ToggleGroup _m_group;

        public ToggleTransition toggleTransition = ToggleTransition.Fade;
        public Graphic graphic;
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

        public virtual void OnSubmit(BaseEventData eventData) { press(); }
    }

    public class ToggleGroup : UIBehaviour
    {
        private readonly List<Toggle> _m_toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }

        public void RegisterToggle(Toggle toggle) { if (!_m_toggles.Contains(toggle)) _m_toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { _m_toggles.Remove(toggle); }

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
        public IEnumerable<Toggle> ActiveToggles() { return _m_toggles.Where(t => t.isOn); }
        public Toggle GetFirstActiveToggle() { return _m_toggles.FirstOrDefault(t => t.isOn); }

        public void SetAllTogglesOff(bool sendCallback = true)
        {
            bool old = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle t in _m_toggles.ToArray())
            {
                if (sendCallback) t.isOn = false;
                else t.SetIsOnWithoutNotify(false);
            }
            allowSwitchOff = old;
        }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class SliderEvent : UnityEvent<float> { }

        private float _m_min;
        private float _m_max = 1f;
        private bool _m_wholeNumbers;
        private float _m_value;
        private RectTransform _m_fillRect;
        private Direction _m_direction;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        private RectTransform _m_handleRect;
        public RectTransform handleRect { get { return _m_handleRect; } set { _m_handleRect = value; } }
        public RectTransform fillRect { get { return _m_fillRect; } set { _m_fillRect = value; updateVisuals(); } }
        public Direction direction { get { return _m_direction; } set { _m_direction = value; updateVisuals(); } }
        public float minValue { get { return _m_min; } set { _m_min = value; set(_m_value, true); updateVisuals(); } }
        public float maxValue { get { return _m_max; } set { _m_max = value; set(_m_value, true); updateVisuals(); } }
        public bool wholeNumbers { get { return _m_wholeNumbers; } set { _m_wholeNumbers = value; set(_m_value, true); updateVisuals(); } }
        public virtual float value { get { return _m_wholeNumbers ? Mathf.Round(_m_value) : _m_value; } set { set(value, true); } }
        public virtual void SetValueWithoutNotify(float input) { set(input, false); }

        public float normalizedValue
        {
            get { return Mathf.Approximately(_m_min, _m_max) ? 0f : Mathf.InverseLerp(_m_min, _m_max, value); }
            set { this.value = Mathf.Lerp(_m_min, _m_max, value); }
        }

        private float clampValue(float _input)
        {
            float v = Mathf.Clamp(_input, Math.Min(_m_min, _m_max), Math.Max(_m_min, _m_max));
            return _m_wholeNumbers ? Mathf.Round(v) : v;
        }

        protected virtual void set(float _input, bool _notify)
        {
            float v = clampValue(_input);
            if (_m_value == v) return;
            _m_value = v;
            updateVisuals();
            if (_notify) onValueChanged.Invoke(v);
        }

        private void updateVisuals()
        {
            if (_m_fillRect == null) return;
            bool vertical = _m_direction == Direction.BottomToTop || _m_direction == Direction.TopToBottom;
            bool reverse = _m_direction == Direction.RightToLeft || _m_direction == Direction.TopToBottom;
            Vector2 min = Vector2.zero;
            Vector2 max = Vector2.one;
            if (vertical)
            {
                if (reverse) min.y = 1f - normalizedValue; else max.y = normalizedValue;
            }
            else
            {
                if (reverse) min.x = 1f - normalizedValue; else max.x = normalizedValue;
            }
            _m_fillRect.anchorMin = min;
            _m_fillRect.anchorMax = max;
        }
    }

    public class Scrollbar : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

        [Serializable]
        public class ScrollEvent : UnityEvent<float> { }

        private float _m_value;
        private float _m_size = 0.2f;

        private RectTransform _m_handleRect;
        public RectTransform handleRect { get { return _m_handleRect; } set { _m_handleRect = value; } }
        public Direction direction { get; set; }
        public int numberOfSteps { get; set; }
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float size { get { return _m_size; } set { _m_size = Mathf.Clamp01(value); } }

        public float value
        {
            get
            {
                float v = _m_value;
                if (numberOfSteps > 1) v = Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1);
                return v;
            }
            set { set(value, true); }
        }

        public virtual void SetValueWithoutNotify(float input) { set(input, false); }

        private void set(float _input, bool _notify)
        {
            float old = value;
            _m_value = Mathf.Clamp01(_input);
            if (old != value && _notify) onValueChanged.Invoke(value);
        }
    }

    public class InputField : Selectable, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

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
        public LineType lineType { get; set; }
        public CharacterValidation characterValidation { get; set; }
        public bool readOnly { get; set; }
        public char asteriskChar { get; set; } = '*';
        public int caretPosition { get; set; }
        public bool isFocused { get { return _m_focused; } }
        public bool multiLine { get { return lineType != LineType.SingleLine; } }

        public int characterLimit
        {
            get { return _m_characterLimit; }
            set { _m_characterLimit = Math.Max(0, value); updateLabel(); }
        }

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
        public void SetTextWithoutNotify(string input) { setText(input, false); }

        private void setText(string _value, bool _notify)
        {
            string v = _value ?? string.Empty;
            if (_m_characterLimit > 0 && v.Length > _m_characterLimit) v = v.Substring(0, _m_characterLimit);
            if (v == _m_text) return;
            _m_text = v;
            caretPosition = v.Length;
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

        public float preferredWidth { get { return textComponent.preferredWidth; } }
        public float preferredHeight { get { return textComponent.preferredHeight; } }

        public void ActivateInputField() { if (IsActive() && IsInteractable()) { _m_focused = true; Select(); } }

        public void DeactivateInputField()
        {
            if (!_m_focused) return;
            _m_focused = false;
            onEndEdit.Invoke(_m_text);
        }

        public virtual void OnSubmit(BaseEventData eventData) { DeactivateInputField(); }

        protected override void OnDisable() { _m_focused = false; }
    }
}
