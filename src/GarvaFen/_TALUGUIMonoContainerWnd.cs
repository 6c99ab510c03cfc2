namespace GarvaFen
{
    /// <summary>
    /// Mono of a container: the item copied for each added item (kept hidden).
    /// </summary>
    public class _TALUGUIMonoContainerWnd<T> : _AALBasicUIWndMono where T : _AALBasicUIWndMono
    {
        public T itemTemplate;
    }
}
