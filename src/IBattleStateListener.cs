/*
 * Callback with a logic entity, a BattleState and a victory flag.
 */
using SLGBattle;

public interface IBattleStateListener
{
    void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory);
}
