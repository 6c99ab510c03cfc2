namespace GarvaFen
{
    /// <summary>
    /// One item of a grid; itemIdx is the data entry it shows. The grid shows an item before it fills it,
    /// so the item is set up on its first show, after its own constructor.
    /// </summary>
    public abstract class _ATALUGUIBasicGridItemWnd<T> : _ATALBasicUISubWnd<T> where T : _TALUGUIMonoGridItem
    {
        protected _ATALUGUIBasicGridItemWnd(T _wnd) : base(_wnd, false)
        {
        }

        public int itemIdx { get; set; }
    }
}
