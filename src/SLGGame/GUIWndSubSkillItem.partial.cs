/*
 * State of a skill row: a click callback that receives the row itself, its icon, level and
 * strategy skill records, position index and active flag. It also has public unlock, name,
 * description and level fields.
 */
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
        public bool isUnlock;
        public string name;
        public string desc;
        public int lv;
    }
}
