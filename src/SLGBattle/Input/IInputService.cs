/*
 * Battle input contract: events for hero skill casts, play skill casts, time scale and auto fight,
 * each beside an On method with the same parameters, plus write-only Pause and Skip flags.
 */
namespace SLGBattle.Input
{
    public interface IInputService
    {
        //放技能
        event CastHeroSkillHandler CastHeroSkillEvent;

        void OnCastHeroSkill( uint _actorInstanceId );

        //放玩法技能
        event CastPlaySkillHandler CastPlaySkillEvent;

        void OnCastPlaySkill( Comp _comp, PlayerSkillInfo _skillInfo );

        //时间速度改变
        event TimeScaleChangeHandler TimeScaleChangeEvent;

        void OnTimeScaleChange( float _timeScale );

        //自动战斗
        event AutoFightChgHandler AutoFightChgEvent;

        void OnAutoFightChg( bool _isAutoFight );

        //停止
        bool Pause { set; }

        //跳过
        bool Skip { set; }
    }
}
