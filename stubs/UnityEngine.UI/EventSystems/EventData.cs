// Stand-in for UnityEngine.EventSystems' event data and raycast result (the engine is not rebuilt; see README).
namespace UnityEngine.EventSystems
{
    public abstract class AbstractEventData
    {
    }

    public class BaseEventData : AbstractEventData
    {
        private readonly EventSystem _m_eventSystem;
        public BaseEventData(EventSystem _eventSystem) { _m_eventSystem = _eventSystem; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem _eventSystem) : base(_eventSystem)
        {
        }

        public RaycastResult pointerPressRaycast { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public InputButton button { get; set; }
        public Camera pressEventCamera { get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; } }
    }

    /// <summary>
    /// Unity's RaycastResult also carries the hit object, distance and position; this one keeps
    /// only the raycaster.
    /// </summary>
    public struct RaycastResult
    {
        public BaseRaycaster module;
    }
}
