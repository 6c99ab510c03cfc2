/// <summary>
/// Callback with a logic entity, a hero instance id and a Buff row.
/// </summary>
public interface IStatusDisappearListener
{
    void OnStatusDisappear(LogicEntity entity, uint HeroInstanceId, SLGGame.RefData.Buff BuffInfo);
}
