using System;

namespace SLGGame.RefData
{
    /// <summary>
    /// Apparatus kinds stored as sbyte. None is 0 and the real kinds run from 1 to 4.
    /// </summary>
    public enum EnumAppType : sbyte
    {
        None = 0,
        /// <summary>
        /// 魔法炮
        /// </summary>
        MagicGun = 1,
        /// <summary>
        /// 飞艇
        /// </summary>
        LandShip = 2,
        /// <summary>
        /// 火箭车
        /// </summary>
        RocketCar = 3,
        /// <summary>
        /// 魔法车
        /// </summary>
        MagicWheel = 4,
    }

    /// <summary>
    /// Apparatus attribute kinds stored as sbyte. These are unrelated to the numbers in
    /// EnumAttribute.
    /// </summary>
    public enum EnumAppAttribute : sbyte
    {
        None = 0,
        /// <summary>
        /// 攻击
        /// </summary>
        Attack = 1,
        /// <summary>
        /// 持重
        /// </summary>
        Weight = 2,
        /// <summary>
        /// 属性
        /// </summary>
        Attribute = 3,
        /// <summary>
        /// 攻速
        /// </summary>
        AttackSpeed = 4,
    }
}
