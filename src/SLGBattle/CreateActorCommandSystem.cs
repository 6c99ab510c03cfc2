using System.Collections.Generic;
using System.Reflection;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Turns each create-actor command into an actor: its table rows, properties, hp, anger,
    /// place and speed, its AI, buff, dot and shield holders and, for soldiers, an RVO agent. The
    /// command entity becomes the actor. With a view, the actor's view is made too.
    /// </summary>
    public class CreateActorCommandSystem : ReactiveSystem<LogicEntity>
    {
        private static readonly MethodInfo _g_clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        private readonly LogicContext _m_logic;
        private readonly MetaContext _m_meta;

        public CreateActorCommandSystem(Contexts _contexts) : base(_contexts.logic)
        {
            _m_logic = _contexts.logic;
            _m_meta = _contexts.meta;
        }

        /// <summary>
        /// Queues one actor; it is made the next time the system runs.
        /// </summary>
        public static void AddCommand(Contexts _contexts, ActorCreateInfo _info)
        {
            _contexts.logic.CreateEntity().AddCreateActorCommand(_info);
        }

        protected override ICollector<LogicEntity> GetTrigger(IContext<LogicEntity> _context)
        {
            return _context.CreateCollector(LogicMatcher.CreateActorCommand.Added());
        }

        protected override bool Filter(LogicEntity _entity)
        {
            return _entity.hasCreateActorCommand;
        }

        protected override void Execute(List<LogicEntity> _entities)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                var e = _entities[i];
                ActorCreateInfo info = e.createActorCommand.ActorCreateInfo;
                e.RemoveCreateActorCommand();
                CreateActor(e, info);
                if (_m_logic.battle.HasView && _m_meta.service.I.gameViewService != null)
                {
                    _m_meta.service.I.gameViewService.CreateActorView(info.ActorSid);
                }
            }
        }

        private void CreateActor(LogicEntity _e, ActorCreateInfo _info)
        {
            Actor actor = ActorTable.ActorsByKey(_info.ActorRefId);
            ActorLvl actorLvl = ActorLvlTable.ActorLvlsByKey(_info.ActorRefId);
            // The entity gets its own copy, so the battle's list (which the record keeps) stays
            // as it was created.
            ActorProperties props = _info.ActorPropertie == null ? new ActorProperties() : (ActorProperties)_g_clone.Invoke(_info.ActorPropertie, null);
            EnumActorType type = actor.ActorType;
            uint sid = _info.ActorSid;
            bool attacker = _info.Comp == Comp.Attacker;
            int aiId = attacker ? actorLvl.AiId : actorLvl.DefenceAiId;
            // An attacker waits for the next wave where its slot lies one battleground on.
            TSVector2 preparePos = attacker ? _m_meta.service.I.BattleUtils.GetPreparePos(_info.BirthPos, 1) : _info.BirthPos;

            _e.AddActorInstance(sid, new ActorData(actor), new ActorLvlData(actorLvl), aiId, _info.ArmyRefID, _info.BattlegroundID, _info.TeamIndex, _info.BirthPos, preparePos, _info.Comp, props);
            _e.AddActorType(type);
            _e.AddActorHp(props.Hp);
            _e.AddActorSp(props.Anger);
            _e.AddActorState(type == EnumActorType.NORMAL ? ESLGActorState.BIRTH : ESLGActorState.IDLE);
            _e.AddPosition(_info.BirthPos, new TSVector(_info.BirthPos.x, BattleUtils.GROUND_HEIGHT, _info.BirthPos.y), _info.BirthPos);
            _e.AddDirection(0, 0, attacker ? 1 : -1);
            _e.AddAttacktarget(0);
            _e.AddActorOnPlaceMark(false);
            _e.AddFollow(0, _info.BirthPos.y);
            if (type != EnumActorType.TOWER && type != EnumActorType.BUILDING && type != EnumActorType.BUILDINGSPLIT)
            {
                // Speeds are kept in hundredths of a unit per second; an actor without its own
                // (ordnance, soldiers) moves at the general speed.
                FP speed = props.MoveSpeed > 0 ? props.MoveSpeed : DMBattleConstant.GeneralMoveSpeed;
                _e.AddValocity(speed * (FP)0.01f, DMBattleConstant.DefaultSpeed);
                _e.isMover = true;
            }
            if (type != EnumActorType.NORMAL)
            {
                _e.AddBuffManage(sid, new Dictionary<long, BuffInfo>());
                _e.AddBuffProperties(sid, new ActorProperties());
                _e.AddDotManage(sid, new List<DotInfo>());
                _e.AddShieldManage(sid, new List<ShieldInfo>());
            }
            if (type == EnumActorType.HERO)
            {
                // Healing never raises a hero above the troops it still has alive.
                _e.AddHPLimit(props.Hp);
            }
            if (_info.OwnerID != 0)
            {
                _e.AddSummoner((uint)_info.OwnerID);
            }
            if (type == EnumActorType.BUILDING)
            {
                _m_logic.ReplaceCityWall(true);
            }
            if (type == EnumActorType.NORMAL)
            {
                // Soldiers wait for their formation before they think, and push through the RVO
                // simulation.
                RVO.Simulator.Instance.addAgent(new RVO.Vector2((float)_info.BirthPos.x, (float)_info.BirthPos.y), sid);
            }
            else
            {
                _e.isAiEnable = true;
            }
        }
    }
}
