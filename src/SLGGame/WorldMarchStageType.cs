namespace SLGGame
{
    /// <summary>The stage a world map march is in; REPOSE: it rests at its target.</summary>
    public enum WorldMarchStageType
    {
        NONE = 0,
        MARCHING = 1,
        COLLECTION = 2,
        VISITING = 3,
        BACK_CITY = 4,
        REPOSE = 7,
    }
}
