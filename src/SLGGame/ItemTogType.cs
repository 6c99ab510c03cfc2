/*
 * Item categories numbered explicitly from None (0) and ItemAll (1) through Material (13), the
 * later ones annotated with the item kind they cover.
 */
namespace SLGGame
{
    public enum ItemTogType
    {
        None = 0,
        ItemAll = 1,
        Resource = 2,
        Buff = 3,
        Bundle = 4,
        SpeedUp = 5,
        Other = 6,
        Equip = 7,              //可佩戴装备
        EquipFragment = 8,      //装备碎片
        Treasure = 9,           //神器
        HeroCard = 10,          //英雄卡
        HeroCardShard = 11,     //战魂之碎片
        HeroRune = 12,          //二类物品·英雄符文,
        Material = 13,          //材料
    }
}
