/// <summary>
/// Callback with a logic entity and an SLGGame actor state value.
/// </summary>
public interface IActorStateListener
{
    void OnActorState(LogicEntity entity, SLGGame.ESLGActorState ActorState);
}
