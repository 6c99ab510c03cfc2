namespace GarvaFen
{
    /// <summary>
    /// One item of a grid; itemIdx is the data entry it shows.
    /// </summary>
    public abstract class _ATALUGUIBasicGridItemWnd<T> : _ATALBasicUISubWnd<T> where T : _TALUGUIMonoGridItem
    {
        protected _ATALUGUIBasicGridItemWnd(T _wnd) : base(_wnd)
        {
        }

        public int itemIdx { get; set; }
    }
}
