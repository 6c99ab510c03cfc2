namespace SLGBattle.Input
{
    /// <summary>
    /// 自动战斗变换句柄
    /// </summary>
    public delegate void AutoFightChgHandler( bool _isAutoFight );
}
