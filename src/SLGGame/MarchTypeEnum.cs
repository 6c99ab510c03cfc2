using SLGGame;

namespace SLGGame
{
/// <summary>
/// 行军动作类型
/// </summary>
public enum MarchTypeEnum
{
    /// <summary>
    /// 无
    /// </summary>
    NONE            = 0,

    /// <summary>
    /// 采集
    /// </summary>
    Collection,

    /// <summary>
    /// 驻扎
    /// </summary>
    Garrison,

    /// <summary>
    /// 打怪
    /// </summary>
    Monster,

    /// <summary>
    /// 打人主城
    /// </summary>
    OtherCastles,

    // 其他类型部队，去世界城市占领
    OtherCity,

    // 其他类型部队，去世界城市驻扎
    GarrisonCity,

    // 其他类型部队，去世界城市访问
    VisitCity,

    GarrisonAttract,

    Gather = Collection,
}
}
