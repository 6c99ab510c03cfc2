namespace GarvaFen
{
    /// <summary>
    /// A game module; each module has at most one current (non-addition) scene.
    /// </summary>
    public enum ALGameModule
    {
        SLG = 1,
    }
}
