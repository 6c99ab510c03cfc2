using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame;
using SLGGame.RefData;

namespace HeroModule
{
    /// <summary>
    /// The player's heroes as battles read them: fight attributes, star and level, soldier
    /// bonuses and city passives. Level, star and rank arrive with the game server's hero data
    /// (100_008); attributes are the actor row's base values and the level row's gains per level
    /// above 1; soldier values come from the soldier rows.
    /// </summary>
    public static class BizHero
    {
        private static readonly Dictionary<int, DataHero> _g_heroes = new Dictionary<int, DataHero>();

        /// <summary>The player's heroes (the whole list each time).</summary>
        public static void Recv_100_008_ActorInfoNoticeRes(GC2GS_100_008_ActorInfoNoticeRes _msg)
        {
            _g_heroes.Clear();
            foreach (GC2GS_GarrisonActorInfo info in _msg.getActorList())
            {
                _g_heroes[info.getActorItemId()] = new DataHero { hero_id = info.getActorItemId(), Level = info.getLevel(), StarLevel = info.getStarLevel(), RundStage = info.getGrade() };
            }
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_LEVEL, null);
        }

        /// <summary>The heroes the player owns, in the server's order.</summary>
        public static List<DataHero> GetHeroList()
        {
            return new List<DataHero>(_g_heroes.Values);
        }

        public static Dictionary<EnumAttribute, float> GetHeroFightAttribute(int _heroID)
        {
            var result = new Dictionary<EnumAttribute, float>();
            ActorLvl lvlData = ActorLvlTable.ActorLvlsByKey(_heroID);
            int heroLvl = GetHeroLvl(_heroID);
            foreach (EnumAttribute type in System.Enum.GetValues(typeof(EnumAttribute)))
            {
                result[type] = GetHeroLevelProperties(type, lvlData, heroLvl);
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
            DataHero hero;
            return _g_heroes.TryGetValue(_heroID, out hero) ? hero.StarLevel : 0;
        }

        public static int GetHeroLvl(int _heroID)
        {
            DataHero hero;
            return _g_heroes.TryGetValue(_heroID, out hero) ? hero.Level : 0;
        }

        /// <summary>An attribute at a level: the actor row's base value and the level row's gain for each level above 1.</summary>
        public static float GetHeroLevelProperties(EnumAttribute _type, ActorLvl _lvlData, int _heroLvl)
        {
            if (null == _lvlData.ByteBuffer)
            {
                return 0;
            }
            Actor actor = ActorTable.ActorsByKey(_lvlData.Id);
            float baseValue = null == actor.ByteBuffer ? 0 : _find(actor.Attribute, actor.AttributeLength, _type);
            return baseValue + _find(_lvlData.LevelAttribute, _lvlData.LevelAttributeLength, _type) * System.Math.Max(0, _heroLvl - 1);
        }

        /// <summary>The soldier kind's bonus on one of its values (the row's addition, in ten-thousandths).</summary>
        public static float GetArmyProperties(int _armyID, EnumAttribute _type)
        {
            SoliderDoc doc = SoliderDocTable.SoliderDocsByKey(_armyID);
            return null == doc.ByteBuffer ? 0 : _find(doc.Addition, doc.AdditionLength, _type) * 0.0001f;
        }

        /// <summary>A soldier's own value at its level (the soldier row).</summary>
        public static float GetArmyLevelAdditionProperties(int _armyID, EnumAttribute _type)
        {
            SoliderDoc doc = SoliderDocTable.SoliderDocsByKey(_armyID);
            return null == doc.ByteBuffer ? 0 : _find(doc.Attribute, doc.AttributeLength, _type);
        }

        /// <summary>The city's passive effects (100_022) by type; they count for every team.</summary>
        public static Dictionary<int, int> GetPassiveEffectDic(int _teamID)
        {
            var result = new Dictionary<int, int>();
            foreach (EnumPassiveEffectType type in System.Enum.GetValues(typeof(EnumPassiveEffectType)))
            {
                int value = (int)Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(type, BuffValueType.FixedValue);
                if (0 != value)
                {
                    result[(int)type] = value;
                }
            }
            return result;
        }

        private static int _find(System.Func<int, StructAttribute?> _list, int _length, EnumAttribute _type)
        {
            for (int i = 0; i < _length; i++)
            {
                if (_list(i).Value.Type == _type)
                {
                    return _list(i).Value.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// The hero as the hero windows read it: the player's own, or level and star 0 for a hero the
        /// player doesn't own; null for an id that no actor row names.
        /// </summary>
        public static DataHero GetDataHero(int _heroID)
        {
            DataHero hero;
            if (null == ActorTable.ActorsByKey(_heroID).ByteBuffer)
            {
                return null;
            }
            return _g_heroes.TryGetValue(_heroID, out hero) ? hero : new DataHero { hero_id = _heroID };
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
