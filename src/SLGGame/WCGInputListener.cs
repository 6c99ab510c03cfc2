/*
 * Each frame, finger 0 drives the op slot, or the left mouse button does when there are no
 * touches, and finger 1 drives the assist slot. _poll runs a press state machine for each slot
 * with three phases: press start; held, which tracks position and then sends drag or
 * continue-press plus a single hold event; and release, which sends drag end, press up, click and
 * double click. Events go to currentInput, which is read once per poll. Every event names the
 * object captured at press start, either the ground object or null.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Reads the mouse and the first two fingers each frame into two pointer slots and turns their
    /// changes into press, drag, click and long-press events for the current scene listener.
    /// </summary>
    public class WCGInputListener : Singleton<WCGInputListener>
    {
        /// <summary>
        /// Screen pixels the total movement must exceed before a press becomes a drag; for example,
        /// moving 6 then 5 pixels right gives 11, which starts the drag.
        /// </summary>
        private const float DragThreshold = 10f;
        /// <summary>
        /// Seconds of unscaled time held without dragging before OnHold fires.
        /// </summary>
        private const float HoldTime = 0.5f;
        /// <summary>
        /// A click within this many seconds of the last one also fires OnDoubleClick; both slots
        /// share the last click time.
        /// </summary>
        private const float DoubleClickTime = 0.3f;

        private MouseOrTouch _m_opTouch = new MouseOrTouch(EALGUIOpButtonType.OP_BTN);
        private MouseOrTouch _m_assistTouch = new MouseOrTouch(EALGUIOpButtonType.ASSIST_BTN);
        private GameObject _m_goGround;
        private float _m_fLastClickTime = -1f;

        /// <summary>The scene listener that gets the events; null stops scene input.</summary>
        public _AWCGInput currentInput;
        /// <summary>False while a window over the map (mini map, move mode) takes the pointer.</summary>
        public bool onGround = true;

        public MouseOrTouch GetTouch(EALGUIOpButtonType _btnType)
        {
            return _btnType == EALGUIOpButtonType.ASSIST_BTN ? _m_assistTouch : _m_opTouch;
        }

        public void Update()
        {
            bool opDown;
            Vector2 opPos;
            bool assistDown = false;
            Vector2 assistPos = Vector2.zero;
            if (Input.touchCount > 0)
            {
                Touch t0 = Input.GetTouch(0);
                // Ended or Canceled counts as up in this frame, so _poll sees the release.
                opDown = t0.phase != TouchPhase.Ended && t0.phase != TouchPhase.Canceled;
                opPos = t0.position;
                if (Input.touchCount > 1)
                {
                    Touch t1 = Input.GetTouch(1);
                    assistDown = t1.phase != TouchPhase.Ended && t1.phase != TouchPhase.Canceled;
                    assistPos = t1.position;
                }
            }
            else
            {
                opDown = Input.GetMouseButton(0);
                opPos = Input.mousePosition;
            }
            _poll(_m_opTouch, opDown, opPos);
            _poll(_m_assistTouch, assistDown, assistPos);
            if (null != currentInput)
            {
                // The listener's own update runs after both slots have sent this frame's events.
                currentInput.Update();
            }
        }

        /// <summary>The object a scene event is about: the scene ground while the pointer is on it.</summary>
        private GameObject _target
        {
            get
            {
                if (!onGround)
                {
                    return null;
                }
                // Created once and kept; it stands as the pressed object for every ground press.
                if (null == _m_goGround)
                {
                    _m_goGround = new GameObject("Ground");
                }
                return _m_goGround;
            }
        }

        private void _poll(MouseOrTouch _touch, bool _down, Vector2 _pos)
        {
            // Read once, so every event of this call goes to the same listener.
            _AWCGInput input = currentInput;
            if (_down && !_touch.pressStarted)
            {
                _touch.pressStarted = true;
                _touch.dragStarted = false;
                _touch.beginPos = _touch.pos = _touch.lastPos = _pos;
                _touch.delta = _touch.totalDelta = Vector2.zero;
                _touch.pressTime = 0f;
                // Captured here, so later drag, hold and click events name this object even if
                // onGround changes mid-press.
                _touch.pressed = _target;
                if (null != input)
                {
                    input.OnPress(_touch.pressed, true);
                }
            }
            else if (_down)
            {
                _touch.lastPos = _touch.pos;
                _touch.pos = _pos;
                _touch.delta = _pos - _touch.lastPos;
                _touch.totalDelta += _touch.delta;
                _touch.pressTime += Time.unscaledDeltaTime;
                // Position and time keep updating with no listener, so a listener set mid-press
                // sees the real totals.
                if (null == input)
                {
                    return;
                }
                if (!_touch.dragStarted && _touch.totalDelta.magnitude > DragThreshold)
                {
                    _touch.dragStarted = true;
                    input.OnDragStart(_touch.pressed, _touch);
                }
                if (_touch.dragStarted)
                {
                    if (_touch.delta != Vector2.zero)
                    {
                        input.OnDrag(_touch.pressed, _touch.delta, _touch);
                    }
                }
                else
                {
                    input.OnContinuePress(_touch.pressed, _touch.pressTime);
                    // True only in the frame where pressTime crosses HoldTime; for example, going
                    // from 0.48 to 0.51 with a 0.03 step fires it once.
                    if (_touch.pressTime >= HoldTime && _touch.pressTime - Time.unscaledDeltaTime < HoldTime)
                    {
                        input.OnHold(_touch.pressed);
                    }
                }
            }
            else if (_touch.pressStarted)
            {
                _touch.pressStarted = false;
                if (null == input)
                {
                    return;
                }
                // Release order is drag end, then press up, then a click only when no drag
                // happened.
                if (_touch.dragStarted)
                {
                    input.OnDragEnd(_touch.pressed);
                }
                input.OnPress(_touch.pressed, false);
                if (!_touch.dragStarted)
                {
                    input.OnClick(_touch.pressed);
                    if (_m_fLastClickTime >= 0f && Time.unscaledTime - _m_fLastClickTime < DoubleClickTime)
                    {
                        input.OnDoubleClick(_touch.pressed);
                        // Reset so that a third quick click starts a new pair instead of another
                        // double click.
                        _m_fLastClickTime = -1f;
                    }
                    else
                    {
                        _m_fLastClickTime = Time.unscaledTime;
                    }
                }
                _touch.dragStarted = false;
            }
        }
    }
}
