namespace SLGGame
{
    /// <summary>Who gathers on a resource tile: nobody, me, my guild or an enemy.</summary>
    public enum WorldMapResState
    {
        None = 0,
        Mine,
        Guild,
        Enemy,
    }
}
