namespace SLGGame
{
    /// <summary>
    /// Finds the screen rectangle a tutorial step points at. Read from a UI path
    /// ("GUIWndMain/btnTeam": a window, then the path of the object in it).
    /// </summary>
    public abstract class _AWCGTutorialNoticeRectDealer
    {
        /// <summary>False while the target cannot be found (its window not loaded or shown).</summary>
        public abstract bool getRect(out UnityEngine.Rect _rect);

        public static _AWCGTutorialNoticeRectDealer readRectDealer(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return null;
            }
            return new WCGTutorialUIPathRectDealer(_str.Trim());
        }
    }
}
