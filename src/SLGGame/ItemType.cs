/*
 * Item kinds: Diamond to Grain at 1–6, _S counterparts at 11–16, then Energy 17 up to Rune 33.
 */
namespace SLGGame
{
	using UnityEngine;

    public enum ItemType
    {
        None = 0,
        Diamond = 1,			
        Gold,					
        Wood,
        Stone,					
        Iron,					
        Grain,					
        /// <summary>
        /// Starting at 11 puts each _S kind exactly 10 above its base, so Grain 6 pairs with
        /// Grain_S 16.
        /// </summary>
        Diamond_S = 11,			
        Gold_S,					
        Wood_S,					
        Stone_S,				
        Iron_S,					
        Grain_S,					
        Energy,					
        ExpeditionRoll,         
        SeniorMoveRoll,         
        RandomMoveRoll,		
        ImmigrantRoll,			
        WarToken,
        ExpStive,   //经验值
        Soldiers,   //兵力
        VipExp,
        TeamExp,    // 经验卷轴类物品
        GiftBundle, //礼物包
        HeroCard,         // 英雄卡
        HeroCardShard,   // 战魂之碎片
        SpeedUp,        //加速道具
        MarchSpeedUp,//行军加速卡牌
        WoundedSoldiers, //伤兵
        Rune,//英雄符文
    }
}
