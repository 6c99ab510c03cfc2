/// <summary>
/// Callback with a logic entity, a hero instance id and a HasShield flag.
/// </summary>
public interface IShieldChgListener
{
    void OnShieldChg(LogicEntity entity, uint HeroInstanceId, bool HasShield);
}
