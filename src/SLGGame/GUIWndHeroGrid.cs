using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The grid of the player's heroes in the hero list.</summary>
    public class GUIWndHeroGrid : _ATALBasicUISubWnd<GUIMonoHeroGrid>
    {
        public List<GUIWndHeroGridItem> heroList = new List<GUIWndHeroGridItem>();

        public GUIWndHeroGrid(GUIMonoHeroGrid _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            for (int i = 0; i < wnd.heroItemList.Count; i++)
            {
                heroList.Add(new GUIWndHeroGridItem(wnd.heroItemList[i]));
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }
    }
}
