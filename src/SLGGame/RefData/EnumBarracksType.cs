using UnityEngine;
namespace SLGGame.RefData
{
    /// <summary>
    /// 兵营类型
    /// </summary>
    public enum EnumBarracksType : sbyte
    {
        /// <summary>
        /// Barracks kinds stored as sbyte: physical is 1 and magic is 2.
        /// </summary>
        None = 0,
        //物理兵营
        Barracks = 1,
        //魔法兵营
        MagicBarracks = 2,
    }

}
