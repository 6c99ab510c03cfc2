namespace SLGGame
{
    /// <summary>
    /// 0=建筑受主城等级控制；1=开启冗余

    /// </summary>
    public enum BuildingUnlockType
    {
        //受主城等级控制
        MainCityLevel = 0,
        //解锁集群
        UnlockGround = 1,
    }
}
