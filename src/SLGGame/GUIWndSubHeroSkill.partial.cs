/*
 * A hero skill row keeps its icon sprite wrapper and the skill level record it shows.
 */
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndSubHeroSkill
    {
        private WCGGuiWndSprite _m_wIcon;
        private SkillLevel _m_vSkillLevel;
    }
}
