/// <summary>
/// Callback with a hero instance id, an sfx id and a flag for whether the sfx shows.
/// </summary>
public interface IDotChgListener
{
    void OnDotChg(LogicEntity entity, uint HeroInstanceId, long SfxID, bool IsSfxShow);
}
