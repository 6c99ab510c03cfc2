/*
 * A component that turns the event system's click and drag callbacks into public delegate fields
 * that other code adds to. Get reuses an existing listener on the object before adding a new one.
 * The drag delegates receive the pointer's screen position, not the drag delta.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// Passes an object's clicks and drags to delegates; a click on a non-interactable button is dropped.
    /// </summary>
    public class ALUGUIEventTriggerListener : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public Action<GameObject> onClick;
        public Action<Vector2> onBeginDrag;
        public Action<Vector2> onDrag;
        public Action<Vector2> onEndDrag;

        public static ALUGUIEventTriggerListener Get(GameObject _go)
        {
            if (null == _go)
            {
                return null;
            }
            ALUGUIEventTriggerListener l = _go.GetComponent<ALUGUIEventTriggerListener>();
            if (null == l)
            {
                l = _go.AddComponent<ALUGUIEventTriggerListener>();
            }
            return l;
        }

        public static ALUGUIEventTriggerListener Get(Component _c)
        {
            return null == _c ? null : Get(_c.gameObject);
        }

        /// <summary>
        /// DoClickAction is public, so code can fire the click delegates without a pointer event
        /// and without the interactable check below.
        /// </summary>
        public void DoClickAction()
        {
            if (null != onClick)
            {
                onClick(gameObject);
            }
        }

        public void OnPointerClick(PointerEventData _eventData)
        {
            // The Selectable is looked up on every click; an object without one always passes the
            // check.
            Selectable sel = GetComponent<Selectable>();
            if (null != sel && !sel.IsInteractable())
            {
                return;
            }
            DoClickAction();
        }

        public void OnBeginDrag(PointerEventData _eventData)
        {
            if (null != onBeginDrag)
            {
                // The position is in screen pixels, taken from the pointer event.
                onBeginDrag(_eventData.position);
            }
        }

        public void OnDrag(PointerEventData _eventData)
        {
            if (null != onDrag)
            {
                onDrag(_eventData.position);
            }
        }

        public void OnEndDrag(PointerEventData _eventData)
        {
            if (null != onEndDrag)
            {
                onEndDrag(_eventData.position);
            }
        }
    }
}
