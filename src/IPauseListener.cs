/// <summary>
/// Callback for a pause, given a MetaEntity rather than a LogicEntity.
/// </summary>
public interface IPauseListener
{
    void OnPause(MetaEntity entity);
}
