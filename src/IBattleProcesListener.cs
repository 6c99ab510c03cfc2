/*
 * Callback with a logic entity and a BattleProces value from SLGBattle.
 */
using SLGBattle;

public interface IBattleProcesListener
{
    void OnBattleProces(LogicEntity entity, BattleProces BattleProceType);
}
