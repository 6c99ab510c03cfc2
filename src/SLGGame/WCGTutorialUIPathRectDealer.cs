/*
 * Finds a UI object by window name and child path and reports its rectangle in screen coordinates.
 * The constructor splits the string once, findTarget looks the object up again on each call, and
 * getRect turns its world corners into screen points through the full canvas's camera.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The screen rectangle of a UI object named by "WindowName/child/path"; WindowName is a window
    /// class (or its mono's) name.
    /// </summary>
    public class WCGTutorialUIPathRectDealer : _AWCGTutorialNoticeRectDealer
    {
        private string _m_sWndName;
        private string _m_sPath;

        public WCGTutorialUIPathRectDealer(string _str)
        {
            int slash = _str.IndexOf('/');
            // Example: "GUIMonoMiniMap/Content/Btn" gives the window "GUIWndMiniMap" and the path
            // "Content/Btn"; with no '/' the path is empty and the window root is the target.
            _m_sWndName = slash < 0 ? _str : _str.Substring(0, slash);
            _m_sPath = slash < 0 ? string.Empty : _str.Substring(slash + 1);
            _m_sWndName = _m_sWndName.Replace("Mono", "Wnd");
        }

        public Transform findTarget()
        {
            IUIController wnd = SlgUIType.GetWnd(_m_sWndName);
            GameObject go = null == wnd ? null : wnd.getGameObj();
            // A missing or inactive window gives no target, and getRect then returns false.
            if (null == go || !go.activeInHierarchy)
            {
                return null;
            }
            return string.IsNullOrEmpty(_m_sPath) ? go.transform : go.transform.Find(_m_sPath);
        }

        public override bool getRect(out Rect _rect)
        {
            _rect = new Rect();
            Transform target = findTarget();
            RectTransform rect = target as RectTransform;
            if (null == rect)
            {
                return false;
            }
            Camera cam = null;
            Canvas canvas = null == Singleton<WCGGame>.instance.mainCamera ? null : Singleton<WCGGame>.instance.mainCamera.fullCanvas;
            if (null != canvas)
            {
                cam = canvas.worldCamera;
            }
            Vector3[] corners = new Vector3[4];
            rect.GetWorldCorners(corners);
            // Corners 0 and 2 are the bottom-left and top-right; min and max are taken again, so
            // the rectangle stays positive however the camera maps them.
            Vector2 min = RectTransformUtility.WorldToScreenPoint(cam, corners[0]);
            Vector2 max = RectTransformUtility.WorldToScreenPoint(cam, corners[2]);
            _rect = Rect.MinMaxRect(Mathf.Min(min.x, max.x), Mathf.Min(min.y, max.y), Mathf.Max(min.x, max.x), Mathf.Max(min.y, max.y));
            if (_rect.width <= 0f || _rect.height <= 0f)
            {
                // A flat rectangle falls back to the object's local size, centred on its first
                // corner's screen point.
                _rect.size = rect.rect.size;
                _rect.center = min;
            }
            return true;
        }
    }
}
