/// <summary>
/// Callback with a logic entity, a hero instance id and a layer value.
/// </summary>
public interface IActorHierarchyListener
{
    void OnActorHierarchy(LogicEntity entity, uint HeroInstanceId, int Layer);
}
