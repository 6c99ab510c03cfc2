using System;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class GUIWndSubSkillItem
    {
        public Action<GUIWndSubSkillItem> _m_dClickItemDelegate;
        private WCGGuiWndSprite _m_wIcon;
        private ActorLvl actorLv;
        private StratocracySkill stratoSkill;
        private int postionIndex;
        private bool isActive;
        private bool isUnlock;
        private string name;
        private string desc;
        private int lv;
    }
}
