namespace SLGGame
{
    /// <summary>
    /// Marks that the game has entered its main or tutorial scene (past the login).
    /// </summary>
    public static class Global
    {
        public static bool Runmark;
    }
}
