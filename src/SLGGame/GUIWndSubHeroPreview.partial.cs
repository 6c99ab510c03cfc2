using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class GUIWndSubHeroPreview
    {
        private WCGGuiWndSprite _m_wArmyType;
        private WCGGuiWndSprite _m_wCampType;
        private int heroId;
        private List<GameObject> _m_lRaycastPassObjs;
        private GameObject _m_goRaycastPopup;

        /// <summary>
        /// Sets up the open popup: the objects that still take clicks (_passObjs) and the popup itself.
        /// </summary>
        private void SetSLGGraphicRaycaster(List<GameObject> _passObjs, GameObject _popup)
        {
            _m_lRaycastPassObjs = _passObjs;
            _m_goRaycastPopup = _popup;
        }

        private void DelSLGGraphicRaycaster()
        {
            _m_lRaycastPassObjs = null;
            _m_goRaycastPopup = null;
        }
    }
}
