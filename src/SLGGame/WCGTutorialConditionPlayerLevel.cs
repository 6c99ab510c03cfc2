/*
 * Parses a player-level condition from "min:max" text. The evaluator checks Range against the
 * player's current level.
 */
using System;

namespace SLGGame
{
    /// <summary>Holds when the player's level lies in a range ("min:max").</summary>
    public class WCGTutorialConditionPlayerLevel : _AWCGBasicTutorialCondition
    {
        private WCGIntRange _m_iRange;

        public WCGIntRange Range
        {
            get { return _m_iRange; }
        }

        public override SLGTutorialConditionType conditionType
        {
            get { return SLGTutorialConditionType.PLAYER_LEVEL; }
        }

        public static WCGTutorialConditionPlayerLevel readCond(string _str)
        {
            string[] parts = (_str ?? string.Empty).Split(':');
            try
            {
                WCGTutorialConditionPlayerLevel condition = new WCGTutorialConditionPlayerLevel();
                // With no max, the upper bound is int.MaxValue, so "3" means level 3 and up. A
                // third part is ignored.
                condition._m_iRange = new WCGIntRange(parts[0], parts.Length > 1 ? parts[1] : int.MaxValue.ToString());
                return condition;
            }
            catch (Exception)
            {
                // Any exception during parsing is logged with the text and returns null.
                UnityEngine.Debug.LogError("条件配置错误 - PLAYER_LEVEL example: min:max Error Str: " + _str);
                return null;
            }
        }
    }
}
