using UnityEngine;
using UnityEngine.EventSystems;

namespace GarvaFen
{
    /// <summary>
    /// Tells whether a pointer is over the UI (then the press belongs to a window, not the ground).
    /// </summary>
    public class ALInputControl
    {
        private static ALInputControl _g_instance = new ALInputControl();

        public static ALInputControl instance
        {
            get { return _g_instance; }
        }

        /// <summary>Button 0 is the mouse or first finger, ASSIST_BTN the second finger.</summary>
        public bool isBtnPressUGUI(EALGUIOpButtonType _btnType)
        {
            EventSystem es = EventSystem.current;
            if (null == es)
            {
                return false;
            }
            return _btnType == EALGUIOpButtonType.ASSIST_BTN ? es.IsPointerOverGameObject(1) : es.IsPointerOverGameObject();
        }
    }
}
