using System;
namespace SLGGame.RefData
{
    /// <summary>
    /// Activity kinds stored as sbyte. The values are 0 to 3.
    /// </summary>
    public enum EnumActivityType : sbyte
    {
        None = 0,
        //无尽深渊
        Infernal = 1,
        //单一守卫
        Single = 2,
        Hunt = 3,
    }

    /// <summary>
    /// 军衔界面统计类型
    /// </summary>
    public enum EnumActivitySumary : sbyte
    {
        None = 0,
        /// <summary>
        /// 积分
        /// </summary>
        Point = 1,
    }
}
