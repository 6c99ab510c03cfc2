namespace SLGGame
{
    /// <summary>
    /// Kinds of world map monster; FAKESELECT is the one-tile selection used for task monsters.
    /// </summary>
    public enum MonsterType
    {
        NORMAL = 0,
        FAKESELECT = 1,
    }
}
