namespace SLGGame
{
    /// <summary>
    /// The cheat command panel's switch; the debug overlay steps aside while it is open.
    /// </summary>
    public static class DebugCheat
    {
        public static bool isOpen;
    }
}
