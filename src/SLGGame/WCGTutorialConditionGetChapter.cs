/*
 * Parses a chapter condition into a single level id, the form the evaluator looks up in the level
 * table.
 */
using System;

namespace SLGGame
{
    /// <summary>Holds once a chapter's level is open ("chapter-level" or a level id, e.g. "4-3").</summary>
    public class WCGTutorialConditionGetChapter : _AWCGBasicTutorialCondition
    {
        private int _m_iLevelId;

        public int LevelId
        {
            get { return _m_iLevelId; }
        }

        public override SLGTutorialConditionType conditionType
        {
            get { return SLGTutorialConditionType.GET_CHAPTER; }
        }

        public static WCGTutorialConditionGetChapter readCond(string _str)
        {
            string[] parts = (_str ?? string.Empty).Split('-');
            try
            {
                WCGTutorialConditionGetChapter condition = new WCGTutorialConditionGetChapter();
                // "4-3" becomes 4 * 100 + 3 = 403. Text with no dash, such as "403", is taken as
                // the id itself. Anything after a second dash is ignored.
                condition._m_iLevelId = parts.Length > 1 ? int.Parse(parts[0].Trim()) * 100 + int.Parse(parts[1].Trim()) : int.Parse(parts[0].Trim());
                return condition;
            }
            catch (Exception)
            {
                UnityEngine.Debug.LogError("条件配置错误 - GET_CHAPTER example: 4-3 Error Str: " + _str);
                // Non-numeric parts, or a null string read as empty, end here and return null.
                return null;
            }
        }
    }
}
