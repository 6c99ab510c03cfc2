/// <summary>
/// Callback with a logic entity, a hero instance id and a Buff row.
/// </summary>
public interface IAddHeroStatusListener
{
    void OnAddHeroStatus(LogicEntity entity, uint HeroInstanceId, SLGGame.RefData.Buff BuffInfo);
}
