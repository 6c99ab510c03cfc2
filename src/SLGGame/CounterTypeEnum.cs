namespace SLGGame
{
    /// <summary>
    /// 计数器类型
    /// </summary>
    public enum CounterTypeEnum
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NONE                        = 0,

        /// <summary>
        /// 建筑队列
        /// </summary>
        BldgQueue                   = 1,
        
        /// <summary>
        /// 科研队列
        /// </summary>
        ScienceQueue                = 2,

        /// <summary>
        /// 拉取精英关卡最后通关Id
        /// </summary>
        FetchedEliteLevelId           = 3,

        /// <summary>
        /// 拉取关卡最后通关Id
        /// </summary>
        FetchedLevelId              = 4,

        // 进入世界城中的国家ID
        WorldCityVisitBuff          = 24,
    }
}
