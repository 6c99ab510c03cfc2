/// <summary>
/// Callback for a skip, given a MetaEntity rather than a LogicEntity.
/// </summary>
public interface ISkipListener
{
    void OnSkip(MetaEntity entity);
}
