/// <summary>
/// Callback for an actor-dead event, given only the logic entity.
/// </summary>
public interface IActorDeadListener
{
    void OnActorDead(LogicEntity entity);
}
