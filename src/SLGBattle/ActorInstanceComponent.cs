using Entitas;
using Entitas.CodeGeneration.Attributes;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    [LogicAttribute]
    public class ActorInstanceComponent : IComponent
    {
        [PrimaryEntityIndex]
        public uint InstanceId;
        public ActorData ActorRef;
        public ActorLvlData ActorLvlRef;
        public int AiRefId;
        public int ArmyRefID;
        [EntityIndex]
        public int BattlegroundID;
        public int TeamIndex;
        public TSVector2 BirthPos;
        public TSVector2 PreparePos;
        [EntityIndex]
        public SLGBattle.Comp Comp;
        public ActorProperties Properties;

        // Body radius: the RVO agents' default radius (RVO_MoveSystem.setAgentDefaults).
        public FP GetRadius()
        {
            return (FP)0.5f;
        }

        // Reach against _target: the attack skill's cast distance plus AtkRange and both radii,
        // the same sum ActorAISystem uses before a normal attack.
        public FP GetAttackRange(ActorInstanceComponent _target)
        {
            SkillLevel _skillLvlData = SkillLevelTable.SkillLevelsByKey(ActorLvlRef.AttackSkillId);
            return (FP)(_skillLvlData.CastDistance * 0.01f + Properties.AtkRange) + _target.GetRadius() + GetRadius();
        }
    }
}
