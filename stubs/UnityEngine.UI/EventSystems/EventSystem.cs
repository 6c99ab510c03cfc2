// Stand-in for UnityEngine.EventSystems' behaviours: UIBehaviour, EventSystem, raycasters (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class EventSystem : UIBehaviour
    {
        private static readonly List<EventSystem> _g_systems = new List<EventSystem>();
        [NonSerialized] private GameObject _m_selected;
        private bool _m_selecting;

        public static EventSystem current
        {
            get { return _g_systems.Count > 0 ? _g_systems[0] : null; }
            // Setting a system that is not in the enabled list puts it at the front here; Unity
            // logs an error and leaves current as it was.
            set
            {
                _g_systems.Remove(value);
                if (value != null) _g_systems.Insert(0, value);
            }
        }

        public bool alreadySelecting { get { return _m_selecting; } }

        protected override void OnEnable() { if (!_g_systems.Contains(this)) _g_systems.Add(this); }
        protected override void OnDisable() { _g_systems.Remove(this); }

        public void SetSelectedGameObject(GameObject _selected) { SetSelectedGameObject(_selected, new BaseEventData(this)); }

        public void SetSelectedGameObject(GameObject _selected, BaseEventData _pointer)
        {
            // A nested call made from an OnSelect or OnDeselect handler returns silently here,
            // where Unity logs an error before returning.
            if (_m_selecting || _selected == _m_selected) return;
            _m_selecting = true;
            GameObject old = _m_selected;
            _m_selected = _selected;
            if (old != null) ExecuteEvents.Execute(old, _pointer, ExecuteEvents.deselectHandler);
            if (_selected != null) ExecuteEvents.Execute(_selected, _pointer, ExecuteEvents.selectHandler);
            _m_selecting = false;
        }

        /// <summary>
        /// Both overloads always give false here; Unity reports whether the pointer is over an
        /// object its raycasters hit.
        /// </summary>
        public bool IsPointerOverGameObject() { return false; }
        public bool IsPointerOverGameObject(int _pointerId) { return false; }
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        internal static readonly List<BaseRaycaster> all = new List<BaseRaycaster>();
        public abstract Camera eventCamera { get; }
        protected override void OnEnable() { if (!all.Contains(this)) all.Add(this); }
        protected override void OnDisable() { all.Remove(this); }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            T t = data as T;
            if (t == null) throw new ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}", data == null ? "null" : data.GetType().Name, typeof(T).Name));
            return t;
        }

        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d)); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d)); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d)); } }
        public static EventFunction<ISelectHandler> selectHandler { get { return (h, d) => h.OnSelect(d); } }
        public static EventFunction<IDeselectHandler> deselectHandler { get { return (h, d) => h.OnDeselect(d); } }

        private static List<T> handlersOf<T>(GameObject _go) where T : IEventSystemHandler
        {
            List<T> list = new List<T>();
            if (_go == null || !_go.activeInHierarchy) return list;
            foreach (Component c in UIFind.all(_go))
            {
                if (!(c is T)) continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                list.Add((T)(object)c);
            }
            return list;
        }

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            List<T> handlers = handlersOf<T>(target);
            foreach (T h in handlers)
            {
                try { functor(h, eventData); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return handlers.Count > 0;
        }
    }
}
