/// <summary>
/// Callback with a logic entity and an IsPrepare flag.
/// </summary>
public interface IPrepareStateListener
{
    void OnPrepareState(LogicEntity entity, bool IsPrepare);
}
