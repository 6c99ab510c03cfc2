/// <summary>
/// Callback with a logic entity, a hero instance id and a long buff id.
/// </summary>
public interface IBuffDisappearNoticeListener
{
    void OnBuffDisappearNotice(LogicEntity entity, uint HeroInstanceId, long BuffID);
}
