namespace SLGBattle.Input
{
    /// <summary>
    /// 战斗播放速度变换句柄
    /// </summary>
    public delegate void TimeScaleChangeHandler( float _timeScale );
}
