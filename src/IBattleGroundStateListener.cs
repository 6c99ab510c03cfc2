/// <summary>
/// Callback with a logic entity and CurBattleGround as an int.
/// </summary>
public interface IBattleGroundStateListener
{
    void OnBattleGroundState(LogicEntity entity, int CurBattleGround);
}
