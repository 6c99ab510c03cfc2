namespace SLGBattle
{
	using System;
    using TrueSync;

    /// <summary>
    /// Serializable so the head can be stored with a recording.
    /// </summary>
    [System.Serializable]
    public struct RecordHead
    {
        public string DateTime;//录像时间 一般不用
        //1 战斗逻辑相关  --------
        public int LevelId;//关卡Id
        public bool Victory; //战斗是否胜利
        /// <summary>
        /// This is a ushort, so the frame count is capped at 65535.
        /// </summary>
        public ushort TotalFrameCount;//总帧数
        /// <summary>
        /// The seed is stored so a recording can be reproduced.
        /// </summary>
        public long RandomSeed;//随机种子
        //2 数据改变情况 -------
        public int RefDataVersion;//配置数据版本
        /// <summary>
        /// An int carried with the recording head.
        /// </summary>
        public int MaxBattleCount;
        //3 战斗类型和规则---------
        public int BattleType;
    }
}
