/*
 * Names every Unity layer index from 0 to 31; the built-in ones keep their positions (Default 0,
 * UI 5), and unnamed slots are spelled LAYER_n.
 */
namespace SLGGame
{
    /// <summary>
    /// Unity的LayerMask
    /// </summary>
    public enum ESLGLayer
    {
        DEFAULT = 0,
        TRANSPARENT_FX = 1,
        IGNORE_RAYCAST = 2,
        LAYER_3 = 3,
        WATER = 4,
        UI = 5,
        LAYER_6 = 6,
        LAYER_7 = 7,
        CityGround = 8,
        Ground     = 9, // 地面
        GO_TRIGGER = 10,
        GAME_UNIT = 11, // 游戏中单位
        GAME_UNIT_SHADOW = 12,
        GAME_ACTOR = 13,
        GAME_SCENE = 14, // 游戏场景
        /// <summary>
        /// As a mask bit this becomes 1 &lt;&lt; 15 = 32768; the enum holds indices, not bit
        /// values.
        /// </summary>
        Building = 15,   // 建筑
        LAYER_16 = 16,
        LAYER_17 = 17,
        LAYER_18 = 18,
        LAYER_19 = 19,
        GAME_IGNORE_LAYER = 20, // 射线、碰撞全不检测
        LAYER_21 = 21,
        LAYER_22 = 22,
        LAYER_23 = 23,
        LAYER_24 = 24,
        CAST_SKILL_CAMERA   = 25,  // 释放技能的独立镜头
        LAYER_26 = 26,
        LAYER_27 = 27,
        LAYER_28 = 28,
        LAYER_29 = 29,
        GAME_FIELD_OF_VIEW = 30,   // 游戏迷雾，未解锁区域
        LAYER_31 = 31,
    }
}
