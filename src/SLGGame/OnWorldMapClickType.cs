namespace SLGGame
{
    /// <summary>
    /// What a tap on the world map does: open the tile menu, or select a march.
    /// </summary>
    public enum OnWorldMapClickType
    {
        Normal = 0,
        Marching = 1,
    }
}
