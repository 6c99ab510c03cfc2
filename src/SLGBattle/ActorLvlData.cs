/*
 * Copies an ActorLvl table row's skill ids, model and model scale into a plain object that each
 * actor instance keeps, so battle code reads these values without going back to the table.
 */
using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// The ActorLvl table row an actor instance keeps: its skills and model.
    /// </summary>
    public class ActorLvlData
    {
        /// <summary>
        /// GetAttackRange looks this skill up for its cast distance.
        /// </summary>
        public int AttackSkillId;
        public int BirthSkillId;
        public int DeathSkillId;
        public int AttackGetAngerSkillId;
        public StructGuildFlag Model;
        public int ModelScale;

        public ActorLvlData(ActorLvl _ref)
        {
            AttackSkillId = _ref.AttackSkillId;
            BirthSkillId = _ref.BirthSkillId;
            DeathSkillId = _ref.DeathSkillId;
            AttackGetAngerSkillId = _ref.AttackGetAngerSkillId;
            // A row without a Model gets the struct's default value.
            Model = _ref.Model.GetValueOrDefault();
            ModelScale = _ref.ModelScale;
        }
    }
}
