/*
 * Runs each frame while the battle state is Doing. Once logic time passes the astrology start time
 * and no city wall exists, it opens the attacker global-skill switch, and opens the defender
 * switch only on the final battleground, stamping each with the opening time. It then counts down
 * the attacker and defender release timers by the frame delta. When the attacker timer runs out,
 * the player skill state becomes PlayerSkillOver with skill id 0; when the defender timer runs
 * out, only its in-release flag is cleared.
 */
using Entitas;

namespace SLGBattle
{
    public class PlayerSkillSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem
    {
        private Contexts _m_Contexts;
        private LogicContext _m_Logic;

        public PlayerSkillSystem(Contexts _contexts)
        {
            this._m_Contexts = _contexts;

            this._m_Logic = _contexts.logic;
        }

        public void Execute()
        {
            if (_m_Contexts.logic.battleState.BattleState != BattleState.Doing)
            {
                return;
            }

            // A switch that is already open is not replaced again, so its recorded open time stays
            // at the first qualifying frame.
            if (!_m_Logic.attackerGSSwitch.IsAttackerGSOpen &&
                !_m_Logic.hasCityWall)
            {
                if (_m_Logic.time.Time > SLGGame.RefData.GeneralTable.Instance.AstrologyStartTime)
                {
                    _m_Logic.ReplaceAttackerGSSwitch(true, _m_Logic.time.Time);
                }
            }

            if (!_m_Logic.defenderGSSwitch.IsDefenderGSOpen &&
                !_m_Logic.hasCityWall)
            {
                if (_m_Logic.time.Time > SLGGame.RefData.GeneralTable.Instance.AstrologyStartTime &&
                    _m_Logic.battleGroundState.CurBattleGround == _m_Logic.battle.MaxBattleNum)
                {
                    _m_Logic.ReplaceDefenderGSSwitch(true, _m_Logic.time.Time);
                }
            }

            // Example: with 0.5 left and a delta of 0.25, the second frame brings the timer to 0
            // and ends the release; a timer already at 0 with the flag still set is never counted
            // down or cleared here.
            if (_m_Contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease &&
                _m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime > 0)
            {
                _m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime -= _m_Contexts.logic.time.DeltaTime;
                if (_m_Contexts.logic.fightGlobalSkill.AttackerInReleaseTime <= 0)
                {
                    _m_Contexts.logic.ReplacePlayerSkillState(PlayerSkillState.PlayerSkillOver, 0);
                    _m_Contexts.logic.fightGlobalSkill.IsAttackerGSkillInRelease = false;
                }
            }

            if (_m_Contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease &&
                _m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime > 0)
            {
                _m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime -= _m_Contexts.logic.time.DeltaTime;
                if (_m_Contexts.logic.fightGlobalSkill.DefenderInReleaseTime <= 0)
                {
                    _m_Contexts.logic.fightGlobalSkill.IsDefenderGSkillInRelease = false;
                }
            }
        }

        public void Initialize()
        {
        }

        public void TearDown()
        {
        }
    }
}
