using System.Collections.Generic;
using SLGGame.RefData;

namespace HeroModule
{
    /// <summary>
    /// The player's heroes as battles read them: fight attributes, star and level, soldier
    /// bonuses and city passives. Those numbers arrive with the hero data of the game server,
    /// which this tree does not hold, so every hero reads as not yet sent: zero attributes,
    /// level and star 0, no soldier bonus and no passive.
    /// </summary>
    public static class BizHero
    {
        public static Dictionary<EnumAttribute, float> GetHeroFightAttribute(int _heroID)
        {
            var result = new Dictionary<EnumAttribute, float>();
            foreach (EnumAttribute type in System.Enum.GetValues(typeof(EnumAttribute)))
            {
                result[type] = 0;
            }
            return result;
        }

        /// <summary>
        /// How many soldiers the hero may lead (its soldier attribute).
        /// </summary>
        public static int GetMaxTroops(int _heroID)
        {
            return (int)GetHeroFightAttribute(_heroID)[EnumAttribute.soldier];
        }

        public static int GetStarLvl(int _heroID)
        {
            return 0;
        }

        public static int GetHeroLvl(int _heroID)
        {
            return 0;
        }

        public static float GetHeroLevelProperties(EnumAttribute _type, ActorLvl _lvlData, int _heroLvl)
        {
            return 0;
        }

        public static float GetArmyProperties(int _armyID, EnumAttribute _type)
        {
            return 0;
        }

        public static float GetArmyLevelAdditionProperties(int _armyID, EnumAttribute _type)
        {
            return 0;
        }

        public static Dictionary<int, int> GetPassiveEffectDic(int _teamID)
        {
            return new Dictionary<int, int>();
        }

        /// <summary>
        /// The hero as the hero windows read it (level and star as above); null for an id that
        /// no actor row names.
        /// </summary>
        public static DataHero GetDataHero(int _heroID)
        {
            if (null == ActorTable.ActorsByKey(_heroID).ByteBuffer)
            {
                return null;
            }
            return new DataHero { hero_id = _heroID, Level = GetHeroLvl(_heroID), StarLevel = GetStarLvl(_heroID) };
        }

        /// <summary>
        /// The icon of a troop kind (the general table's icon of that kind); an unknown kind gives unset ids.
        /// </summary>
        public static WCGGSpriteIndex GetArmyTypeSprite(EnumArmyKindType _type)
        {
            General g = GeneralTable.Instance;
            StructGuildFlag? icon = _type == EnumArmyKindType.Dwarf ? g.Dwarf : _type == EnumArmyKindType.Raider ? g.Raider
                : _type == EnumArmyKindType.Wing ? g.Wing : _type == EnumArmyKindType.Archer ? g.Archer
                : _type == EnumArmyKindType.Witch ? g.Witch : null;
            return ToSpriteIndex(icon);
        }

        /// <summary>
        /// The icon of a faction (the general table's camp icons); None gives unset ids.
        /// </summary>
        public static WCGGSpriteIndex GetCampTypeSprite(EnumActorCampType _type)
        {
            General g = GeneralTable.Instance;
            StructGuildFlag? icon = _type == EnumActorCampType.Myth ? g.ActorCampTypeIconMyth : _type == EnumActorCampType.Fantasy
                ? g.ActorCampTypeIconFantasy : _type == EnumActorCampType.History ? g.ActorCampTypeIconHistory : null;
            return ToSpriteIndex(icon);
        }

        /// <summary>
        /// The faction's name: the language text keyed by its name, as troop kinds are.
        /// </summary>
        public static string GetCampTypeDesc(EnumActorCampType _type)
        {
            return SLGGame.SLGLanguageSqlite.instance.getLanguage(_type.ToString());
        }

        private static WCGGSpriteIndex ToSpriteIndex(StructGuildFlag? _icon)
        {
            WCGGSpriteIndex ret = new WCGGSpriteIndex();
            if (_icon.HasValue)
            {
                ret.mainId = _icon.Value.MainId;
                ret.subId = _icon.Value.SubId;
            }
            return ret;
        }
    }
}
