namespace SLGBattle
{

    /// <summary>
    /// 战斗中的actor类型
    /// </summary>
    public enum BattleActorType
    {
        /// <summary>
        /// NONE is zero, so a default-initialized type means none.
        /// </summary>
        NONE = 0,
        NORMAL,
        HERO,//将领
        //城堡
        BUILDING,
        //攻城武器
        APPARATUS,
        TOWER,
    }
}
