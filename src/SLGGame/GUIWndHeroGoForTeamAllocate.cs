/*
 * Shows one hero slot of team allocation. The slot shows the hero's localized name, its army
 * quantity and how many troops of its army type can still be used, or an empty marker when the
 * slot has no hero.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>A hero row of team allocation; an empty slot shows as empty.</summary>
    public class GUIWndHeroGoForTeamAllocate : _ATALUGUIBasicGridItemWnd<GUIMonoHeroGoForTeamAllocate>
    {
        private BattleTeamInfo _m_team;
        private TeamAllocateGroup _m_group;

        public GUIWndHeroGoForTeamAllocate(GUIMonoHeroGoForTeamAllocate _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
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
            // Releases the team and group references when the row is thrown away.
            _m_team = null;
            _m_group = null;
        }

        public void SetItemInfo(BattleTeamInfo _team, TeamAllocateGroup _group)
        {
            _m_team = _team;
            _m_group = _group;
            // A slot counts as empty when the group is null, its hero is null, or the HeroID is 0.
            bool hasHero = null != _group && null != _group.hero && _group.hero.HeroID != 0;
            ALUGUICommon.setGameObjEnable(wnd.goHero, hasHero);
            ALUGUICommon.setGameObjEnable(wnd.goEmpty, !hasHero);
            if (!hasHero)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtHeroName, SLGLanguageSqlite.instance.GetLanguage(SLGGame.RefData.ActorTable.ActorsByKey(_group.hero.HeroID).Name));
            // ArmyQuanity is the hero's own troop count; txtCanUse below shows the pool of that
            // army type.
            ALUGUICommon.setLabelTxt(wnd.txtSoldier, _group.hero.ArmyQuanity);
            int canUse = 0;
            if (null != _group.canUseArmy)
            {
                // If the army type is missing from canUseArmy, TryGetValue leaves canUse at 0, so
                // the label shows 0.
                _group.canUseArmy.TryGetValue(_group.hero.ArmyType, out canUse);
            }
            ALUGUICommon.setLabelTxt(wnd.txtCanUse, canUse);
        }
    }
}
