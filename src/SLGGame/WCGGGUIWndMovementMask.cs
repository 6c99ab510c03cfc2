using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Covers the screen but for the area a tutorial step points at, which its focus frame
    /// outlines.
    /// </summary>
    public class WCGGGUIWndMovementMask : SLGBasicUIWnd<WCGGGUIWndMovementMask, WCGGGUIMonoMovementMask>
    {
        protected override string _monoAssetPath
        {
            get { return WCGGGUIMonoMovementMask.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return WCGGGUIMonoMovementMask.objName; }
        }

        public WCGGGUIWndMovementMask() : base(EALUIWndLayer.NOTICE)
        {
        }

        /// <summary>Puts the focus frame over a step's free area.</summary>
        public void foucsTarget(RectTransform _target)
        {
            if (null == wnd || null == wnd.focusRect || null == _target)
            {
                return;
            }
            wnd.focusRect.position = _target.position;
            wnd.focusRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, _target.rect.width);
            wnd.focusRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, _target.rect.height);
        }
    }
}
