/// <summary>
/// Bundles the pause, record and skip event systems into one Feature, which runs them in the order
/// added.
/// </summary>
public sealed class MetaEventSystems : Feature
{
    public MetaEventSystems(Contexts contexts)
    {
        Add(new PauseEventSystem(contexts)); // priority: 0
        Add(new RecordEventSystem(contexts)); // priority: 0
        Add(new SkipEventSystem(contexts)); // priority: 0
    }
}
