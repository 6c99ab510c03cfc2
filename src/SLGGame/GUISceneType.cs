namespace SLGGame
{
    /// <summary>
    /// The scene a window belongs to.
    /// </summary>
    public enum GUISceneType
    {
        None = 0,

        // 主界面
        Main,

        // 战斗
        Battle,
    };
}
