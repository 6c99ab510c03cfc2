/*
 * Parses a hero-count condition from "min:max" text into a range.
 */
using System;

namespace SLGGame
{
    /// <summary>Holds when the number of heroes owned lies in a range ("min:max").</summary>
    public class WCGTutorialConditionExistHeroNum : _AWCGBasicTutorialCondition
    {
        private WCGIntRange _m_iRange;

        public override SLGTutorialConditionType conditionType
        {
            get { return SLGTutorialConditionType.EXIST_HERO_NUM; }
        }

        public static WCGTutorialConditionExistHeroNum readCond(string _str)
        {
            string[] parts = (_str ?? string.Empty).Split(':');
            try
            {
                WCGTutorialConditionExistHeroNum condition = new WCGTutorialConditionExistHeroNum();
                // With no max, the upper bound is int.MaxValue as text, so "2" means 2 and over.
                // Anything after a second colon is ignored.
                condition._m_iRange = new WCGIntRange(parts[0], parts.Length > 1 ? parts[1] : int.MaxValue.ToString());
                return condition;
            }
            catch (Exception)
            {
                UnityEngine.Debug.LogError("条件配置错误 - EXIST_HERO_NUM example: min:max Error Str: " + _str);
                // Any exception during parsing is logged with the text and returns null.
                return null;
            }
        }
    }
}
