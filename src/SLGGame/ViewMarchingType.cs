namespace SLGGame
{
    /// <summary>Why the team expedition window opened: a new march, or a recall or view of one under way.</summary>
    public enum ViewMarchingType
    {
        None = 0,
        ResCallBack,
        CityCallBack,
        Visit,
        WorldCityCallBack,
        DefaultCallBack,
        FightLevel,
        MyCityWallInfo,
    }
}
