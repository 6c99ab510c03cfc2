namespace SLGGame
{
    /// <summary>
    /// What stands on a world map tile. The table's coarse names (PlayerCity, Resource) reach the
    /// element that represents them.
    /// </summary>
    public enum MapObjectElement
    {
        None = 0,
        Mountain,
        City,
        Capital,
        Town,
        Village,
        Farmland,
        Sawmill,
        Quarry,
        Smelters,
        Monster,
        WorldCity,
        PlayerCity = City,
        Resource = Farmland,
    }
}
