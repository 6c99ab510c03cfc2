namespace SLGGame
{
    /// <summary>Game-wide flags.</summary>
    public static class Global
    {
        /// <summary>Set once the game has entered a main or tutorial UI scene (the game is running).</summary>
        public static bool Runmark;
    }
}
