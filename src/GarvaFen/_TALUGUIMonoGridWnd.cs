using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// Mono of a grid: the item copied once per data entry (kept hidden) and the scroll view around it.
    /// </summary>
    public class _TALUGUIMonoGridWnd<T> : _AALBasicUIWndMono where T : _TALUGUIMonoGridItem
    {
        public T itemTemplate;
        public ScrollRect scrollRect;
    }
}
