/*
 * Shows one hero of the list, with its localized name and level. Selecting the row opens the hero
 * details window on this hero.
 */
using GarvaFen;
using HeroModule;
using UnityEngine;

namespace SLGGame
{
    /// <summary>A hero of the hero list; selecting it opens the hero details.</summary>
    public class GUIWndHeroGridItem : _ATALBasicUISubWnd<GUIMonoHeroGridItem>
    {
        /// <summary>
        /// Set by SetData and read on click to tell the details window which hero to show.
        /// </summary>
        public int HeroID { get; private set; }

        public GUIWndHeroGridItem(GUIMonoHeroGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickSelect);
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

        /// <summary>Shows one of the player's heroes: its name and level.</summary>
        public void SetData(DataHero _hero)
        {
            HeroID = _hero.hero_id;
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(SLGGame.RefData.ActorTable.ActorsByKey(HeroID).Name));
            // Formats the "Level" text with the hero's level.
            ALUGUICommon.setLabelTxt(wnd.txtLevel, SLGLanguageSqlite.instance.getLanguage("Level", _hero.Level));
        }

        private void OnClickSelect(GameObject _go)
        {
            // HeroID must be set before OpenWnd, because the details window reads it when it
            // shows.
            SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroID = HeroID;
            SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.OpenWnd();
        }
    }
}
