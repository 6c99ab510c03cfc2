namespace SLGGame
{
    /// <summary>
    /// The kind of the current UI scene.
    /// </summary>
    public enum SLGUISceneType
    {
        NONE = 0,
        LOGIN = 1,
        MAIN = 2,
        TUTORIAL = 3,
        BATTLE = 4,
    }
}
