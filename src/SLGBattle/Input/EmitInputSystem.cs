/*
 * Turns input service events into battle state. Initialize subscribes four handlers and TearDown
 * removes the same four, so each should run once around the system's life. Hero and player skill
 * casts become new command entities in the logic context, and time scale changes go to the time
 * service. Auto-fight toggles update the logic context unless a replay is running.
 */
using Entitas;
using UnityEngine;
using SLGBattle;

namespace SLGBattle.Input {

	public class EmitInputSystem : IInitializeSystem, ITearDownSystem {

		Contexts _m_contexts;
		IInputService _m_inputService;

		MetaContext _metaContext;

		public EmitInputSystem( Contexts _contexts ) 
		{
			_m_contexts = _contexts;

			// Read once here, so the meta context's service singleton must already exist when the
			// system is built.
			_m_inputService = _m_contexts.meta.service.I.inputService;

			_metaContext = _contexts.meta;
		}

		public void Initialize()
		{
			_m_inputService.CastHeroSkillEvent += CastHeroSkill;
			_m_inputService.CastPlaySkillEvent += CastPlaySkill;
			_m_inputService.TimeScaleChangeEvent += ChangeTimeScale;
			_m_inputService.AutoFightChgEvent += OnAutoFightChg;
		}

		public void TearDown() 
		{
			_m_inputService.CastHeroSkillEvent -= CastHeroSkill;
			_m_inputService.CastPlaySkillEvent -= CastPlaySkill;
			_m_inputService.TimeScaleChangeEvent -= ChangeTimeScale;
			_m_inputService.AutoFightChgEvent -= OnAutoFightChg;
		}

		private void CastHeroSkill( uint _actorInstanceId ) {
			// There is no null check here, because InputService raises this event only after
			// finding a living hero for the id, so the lookup succeeds on that path.
			var index = _m_contexts.logic.GetEntityWithActorInstanceInstanceId( _actorInstanceId ).actorInstance.Properties.ActiveSkillID;
			_m_contexts.logic.CreateEntity().AddCastSkillCommand( _actorInstanceId, index );
		}

		private void CastPlaySkill( Comp _comp, PlayerSkillInfo _skillInfo ) {
			// While a player skill is already started, further requests are dropped rather than
			// queued.
			if( _m_contexts.logic.playerSkillState.PlayerSkillStatus != PlayerSkillState.PlayerSkillStart ) {
				int _skillID = BattleUtils.GetPlayerSkillID( _skillInfo.SkillType, _skillInfo.SkillLvl );
				// Setting the state before creating the command makes a second request fail the
				// check above.
				_m_contexts.logic.ReplacePlayerSkillState( PlayerSkillState.PlayerSkillStart, _skillID );
				_m_contexts.logic.CreateEntity().AddPlayerSkillCommand( _comp, _skillInfo );
			}
		}

		private void ChangeTimeScale( float _timeScale )
		{
			// The float is converted to the TrueSync fixed-point type that the time service
			// stores.
			_metaContext.service.I.timeService.timeScale = (TrueSync.FP)_timeScale;

		}

		private void OnAutoFightChg(bool _isAutoFight)
		{
			// While replaying, live toggles leave the logic context's AutoFight unchanged.
			if(_m_contexts.meta.isReplay)
			{
				return ;
			}

			_m_contexts.logic.ReplaceAutoFight(_isAutoFight);
		}

		private void GamePause()
		{
			
		}
	}
}
