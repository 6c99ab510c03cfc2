/*
 * The constructor copies every field it keeps from an Actor table row, so later reads use these
 * plain fields rather than the row. The attack actor type list is rebuilt element by element from
 * the row's length and its indexed accessor.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// The Actor table row an actor instance keeps, copied out of the table.
    /// </summary>
    public class ActorData
    {
        public int Id;
        public EnumActorType ActorType;
        public EnumArmyKindType ArmyKindtype;
        public EnumHeroAttackType HeroAttackType;
        public EnumHeroModelType ModelType;
        public float AttackInterval;
        /// <summary>
        /// Created empty at declaration, so the constructor only appends to it, and a row of length
        /// 0 leaves it empty.
        /// </summary>
        public List<int> AttackActorTypeList = new List<int>();
        public float SilhouetteTime;
        public float HeadHeight;
        public float CenterHeight;
        public float FootHeight;
        public int BloodPosY;

        public ActorData(Actor _ref)
        {
            Id = _ref.Id;
            ActorType = _ref.ActorType;
            ArmyKindtype = _ref.ArmyKindtype;
            HeroAttackType = _ref.HeroAttackType;
            ModelType = _ref.ModelType;
            AttackInterval = _ref.AttackInterval;
            for (int i = 0; i < _ref.AttackActorTypeListLength; i++)
            {
                AttackActorTypeList.Add(_ref.AttackActorTypeList(i));
            }
            SilhouetteTime = _ref.SilhouetteTime;
            HeadHeight = _ref.HeadHeight;
            CenterHeight = _ref.CenterHeight;
            FootHeight = _ref.FootHeight;
            BloodPosY = _ref.BloodPosY;
        }
    }
}
