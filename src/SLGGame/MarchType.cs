namespace SLGGame
{
    /// <summary>What a march on the world map is for (as the server tells it).</summary>
    public enum MarchType
    {
        None = 0,
        Collection,
        Garrison,
        Monster,
        OtherCastles,
        OtherCity,
        GarrisonCity,
        VisitCity,
        GarrisonAttract,
    }
}
