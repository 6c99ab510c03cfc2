/// <summary>
/// Callback for city wall removal, given only the logic entity.
/// </summary>
public interface ICityWallRemovedListener
{
    void OnCityWallRemoved(LogicEntity entity);
}
