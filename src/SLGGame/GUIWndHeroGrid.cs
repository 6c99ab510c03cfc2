/*
 * Keeps one row wrapper per hero prefab row. On Refresh it fills a row for each hero from BizHero,
 * cloning the first prefab row when there are more heroes than rows, and hides the rows left over.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>The grid of the player's heroes in the hero list.</summary>
    public class GUIWndHeroGrid : _ATALBasicUISubWnd<GUIMonoHeroGrid>
    {
        /// <summary>
        /// Wrappers in the same order as wnd.heroItemList; Refresh indexes both lists with the same
        /// i.
        /// </summary>
        public List<GUIWndHeroGridItem> heroList = new List<GUIWndHeroGridItem>();

        public GUIWndHeroGrid(GUIMonoHeroGrid _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // Wraps the rows placed in the prefab; more are added only by Refresh.
            for (int i = 0; i < wnd.heroItemList.Count; i++)
            {
                heroList.Add(new GUIWndHeroGridItem(wnd.heroItemList[i]));
            }
        }

        protected override void _onShowWnd()
        {
        }

        /// <summary>A line for each of the player's heroes (more lines copied from the first as needed).</summary>
        public void Refresh()
        {
            List<HeroModule.DataHero> heroes = HeroModule.BizHero.GetHeroList();
            // With no prefab row there is nothing to clone, so no hero is shown.
            for (int i = 0; i < heroes.Count && wnd.heroItemList.Count > 0; i++)
            {
                if (i >= heroList.Count)
                {
                    // The clone goes under the first row's parent; if the first row is named
                    // "HeroItem", the clone for i = 3 is named "HeroItem3".
                    wnd.heroItemList.Add(Object.Instantiate(wnd.heroItemList[0], wnd.heroItemList[0].transform.parent));
                    wnd.heroItemList[i].name = StringUtil.StringBuild(wnd.heroItemList[0].name, i);
                    heroList.Add(new GUIWndHeroGridItem(wnd.heroItemList[i]));
                }
                // Shows the row before SetData fills it.
                heroList[i].showWnd();
                heroList[i].SetData(heroes[i]);
            }
            // With 5 rows and 3 heroes, rows 3 and 4 are hidden but kept for reuse.
            for (int i = heroes.Count; i < heroList.Count; i++)
            {
                heroList[i].hideWnd();
            }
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
