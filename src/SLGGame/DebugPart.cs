namespace SLGGame
{
    /// <summary>
    /// The debug panel's switch and what it shows (the last JPush answer).
    /// </summary>
    public static class DebugPart
    {
        public static bool isOpen;
        public static string jpushExport;
    }
}
