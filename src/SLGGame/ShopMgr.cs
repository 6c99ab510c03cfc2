using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// The shops with something new to show (the main window's shop dot), by shop type.
    /// </summary>
    public class ShopMgr : Singleton<ShopMgr>
    {
        public List<int> RedIconNum = new List<int>();
    }
}
