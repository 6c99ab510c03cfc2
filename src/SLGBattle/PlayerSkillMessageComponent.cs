using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Unique singleton holding attacker and defender info. Each side has two skill slots, and each
    /// PlayerSkillInfo records the skill type, level, FP cooldown and a release flag.
    /// </summary>
    [Unique]
    [LogicAttribute]
    public class PlayerSkillMessageComponent : IComponent
    {        
        public PlayerBaseInfo Attacker;
        public PlayerBaseInfo Defender;
    }

    public class PlayerBaseInfo
    {
        public PlayerSkillInfo SkillInfo1;
        public PlayerSkillInfo SkillInfo2;
    }

    [System.Serializable]
    public class PlayerSkillInfo
    {
        public int SkillType;
        public int SkillLvl;
        public FP SkillCD;
        public bool IsRelease;

        /// <summary>
        /// Copies the four arguments straight into the fields, with no validation.
        /// </summary>
        public PlayerSkillInfo(int _skillType, int _skillLvl, FP _SkillCD, bool _isRelease)
        {
            SkillType = _skillType;
            SkillLvl = _skillLvl;
            SkillCD = _SkillCD;
            IsRelease = _isRelease;
        }
    }
}
