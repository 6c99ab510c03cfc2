namespace GarvaFen
{
    /// <summary>
    /// Mono of one item of a grid window.
    /// </summary>
    public class _TALUGUIMonoGridItem : _AALBasicUIWndMono
    {
    }
}
