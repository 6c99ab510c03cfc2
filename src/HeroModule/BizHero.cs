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
    }
}
