/*
 * Implements IInputService over the shared Contexts. Each On method raises its matching event for
 * subscribers such as EmitInputSystem, and Pause and Skip read and write the meta context's flags
 * directly. Only hero skill casts are filtered here; player skill, time scale and auto-fight
 * requests pass straight through.
 */
namespace SLGBattle.Input{
	//输入服务实现类
	public class InputService : IInputService
	{    
        private readonly Contexts _m_contexts;

        public InputService(Contexts _contexts)
        {
			_m_contexts = _contexts;
        }

        public event AutoFightChgHandler AutoFightChgEvent;
        public void OnAutoFightChg(bool _isAutoFight)
        {            
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            AutoFightChgHandler _handler = AutoFightChgEvent;
            if (_handler != null)
            {
                _handler(_isAutoFight);
            }
        }

        public event CastHeroSkillHandler CastHeroSkillEvent;

		public void OnCastHeroSkill( uint _actorInstanceId )
		{            
            // Checked before the hero lookup, so while the switch is off nothing else runs.
            if (!_m_contexts.logic.skillReleaseSwitch.IsCanCastSkill)
            {
                return;
            }

            var hero = _m_contexts.logic.GetEntityWithActorInstanceInstanceId( _actorInstanceId );
            // Missing heroes, dead heroes and heroes the skill rules reject all stop here, which
            // is why EmitInputSystem's handler can skip its own null check.
            if ( hero == null || hero.isActorDead || !_m_contexts.meta.service.I.SkillUtils.IsHeroCanSkillAttack(hero))
            {
                return;
            }
            CastHeroSkillHandler _handler = CastHeroSkillEvent;
            if (_handler != null)
            {
                _handler(_actorInstanceId);
            }
		}	

        public event CastPlaySkillHandler CastPlaySkillEvent;		

        public void OnCastPlaySkill( Comp _comp, PlayerSkillInfo _skillInfo )
        {
            CastPlaySkillHandler _handler = CastPlaySkillEvent;
            if (_handler != null)
            {
                _handler(_comp, _skillInfo);
            }
        }

        public event TimeScaleChangeHandler TimeScaleChangeEvent;
        public void OnTimeScaleChange(float _timeScale)
        {
            TimeScaleChangeHandler _handler = TimeScaleChangeEvent;
            if( _handler != null )
            {
                _handler( _timeScale );
            }
        }

		/// <summary>
		/// Both properties keep no state of their own. They read and write the meta context's
		/// flags, so other code sees a change at once.
		/// </summary>
		public bool Pause {
            set { _m_contexts.meta.isPause = value; }
            get { return _m_contexts.meta.isPause; }
        }

        public bool Skip {
            set { _m_contexts.meta.isSkip = value; }
            get { return _m_contexts.meta.isSkip; }
        }

	}
}
