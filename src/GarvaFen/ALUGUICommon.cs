/*
 * Extension and static helpers that test the widget or object for null before touching it, so
 * callers can pass missing references. The click and drag helpers go through
 * ALUGUIEventTriggerListener.Get, which adds the listener component on first use, while
 * removeBtnClick only looks one up and never adds it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// Null-safe helpers for UI widgets: texts, visibility, clicks and drags, sliders, colours, scale and position.
    /// </summary>
    public static class ALUGUICommon
    {
        public static void setLabelTxt(this Text _lbl, string _txt)
        {
            if (null != _lbl)
            {
                // A null text is written as an empty string.
                _lbl.text = _txt ?? string.Empty;
            }
        }

        public static void setLabelTxt(this Text _lbl, object _value)
        {
            // Any value is shown through ToString, so 42 shows as "42" and null as an empty label.
            setLabelTxt(_lbl, null == _value ? string.Empty : _value.ToString());
        }

        public static void setLabelTxt(this InputField _input, string _txt)
        {
            if (null != _input)
            {
                _input.text = _txt ?? string.Empty;
            }
        }

        public static void setGameObjEnable(this GameObject _go, bool _enable = true)
        {
            // Reading activeSelf first skips SetActive when the state already matches. activeSelf
            // is the object's own flag, so an object under an inactive parent still counts as
            // enabled here.
            if (null != _go && _go.activeSelf != _enable)
            {
                _go.SetActive(_enable);
            }
        }

        public static void setGameObjEnable(this Component _c, bool _enable = true)
        {
            if (null != _c)
            {
                setGameObjEnable(_c.gameObject, _enable);
            }
        }

        public static void setGameObjDisable(this GameObject _go)
        {
            setGameObjEnable(_go, false);
        }

        public static void setGameObjDisable(this Component _c)
        {
            setGameObjEnable(_c, false);
        }

        public static void combineBtnClick(this GameObject _go, Action<GameObject> _action)
        {
            // Get adds the listener if it is missing, so the first call gives the object one; a
            // null object yields null and nothing is registered.
            ALUGUIEventTriggerListener l = ALUGUIEventTriggerListener.Get(_go);
            if (null != l)
            {
                // The += combines delegates, so registering the same action twice makes it run
                // twice per click.
                l.onClick += _action;
            }
        }

        public static void combineBtnClick(this Component _c, Action<GameObject> _action)
        {
            // A null component becomes a null object, which Get turns into a no-op.
            combineBtnClick(null == _c ? null : _c.gameObject, _action);
        }

        public static void removeBtnClick(GameObject _go, Action<GameObject> _action)
        {
            // GetComponent is used instead of Get, so removing never adds a listener to an object
            // that has none.
            ALUGUIEventTriggerListener l = null == _go ? null : _go.GetComponent<ALUGUIEventTriggerListener>();
            if (null != l)
            {
                l.onClick -= _action;
            }
        }

        public static void combineBeginDrag(GameObject _go, Action<Vector2> _action)
        {
            ALUGUIEventTriggerListener l = ALUGUIEventTriggerListener.Get(_go);
            if (null != l)
            {
                l.onBeginDrag += _action;
            }
        }

        public static void combineDrag(GameObject _go, Action<Vector2> _action)
        {
            ALUGUIEventTriggerListener l = ALUGUIEventTriggerListener.Get(_go);
            if (null != l)
            {
                l.onDrag += _action;
            }
        }

        public static void combineEndDrag(GameObject _go, Action<Vector2> _action)
        {
            ALUGUIEventTriggerListener l = ALUGUIEventTriggerListener.Get(_go);
            if (null != l)
            {
                l.onEndDrag += _action;
            }
        }

        public static void setSliderScale(Slider _slider, double _scale)
        {
            if (null != _slider)
            {
                // The double is narrowed to float and written as is, with no mapping onto the
                // slider's range.
                _slider.value = (float)_scale;
            }
        }

        public static void setButtonEnable(Button _btn, bool _enable = true)
        {
            if (null != _btn)
            {
                // A non-interactable button also has its clicks dropped by
                // ALUGUIEventTriggerListener.OnPointerClick.
                _btn.interactable = _enable;
            }
        }

        public static void setButtonDisable(Button _btn)
        {
            setButtonEnable(_btn, false);
        }

        public static void setUIObjColor(Graphic _graphic, Color _color)
        {
            if (null != _graphic)
            {
                _graphic.color = _color;
            }
        }

        public static void setUIObjScale(GameObject _go, float _scale)
        {
            if (null != _go)
            {
                // The same factor goes on all three axes, so 0.5 halves the object in every
                // direction.
                _go.transform.localScale = new Vector3(_scale, _scale, _scale);
            }
        }

        public static void setUIObjScale(Component _c, float _scale)
        {
            setUIObjScale(null == _c ? null : _c.gameObject, _scale);
        }

        public static void setUIPos(GameObject _go, Vector3 _pos)
        {
            if (null != _go)
            {
                // localPosition is relative to the parent, not to world space.
                _go.transform.localPosition = _pos;
            }
        }
    }
}
