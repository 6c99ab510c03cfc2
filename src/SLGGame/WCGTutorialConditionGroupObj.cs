/*
 * Turns configuration text into tutorial condition groups. readTag cuts out the tagged body, which
 * is split on '|' into groups and on ';' into conditions. Each condition's type name chooses the
 * reader for its value, and IsEnable evaluates the resulting groupList.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// When a tutorial may start: groups separated by '|', any of which holds when all its
    /// conditions (';' separated, "TYPE:value", TYPE a SLGTutorialConditionType) hold. Written
    /// inside a tag, e.g. "&lt;condition_group_obj&gt;PLAYER_LEVEL:3:99&lt;/condition_group_obj&gt;"; empty
    /// always holds.
    /// </summary>
    public class WCGTutorialConditionGroupObj
    {
        public List<List<_AWCGBasicTutorialCondition>> groupList = new List<List<_AWCGBasicTutorialCondition>>();

        public static WCGTutorialConditionGroupObj readConditionGroupList(string _str, string _tag)
        {
            WCGTutorialConditionGroupObj obj = new WCGTutorialConditionGroupObj();
            string body = readTag(_str, _tag);
            // Empty pieces are dropped, so "A||B" gives two groups and a trailing '|' adds none.
            foreach (string group in body.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<_AWCGBasicTutorialCondition> list = new List<_AWCGBasicTutorialCondition>();
                foreach (string cond in group.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string text = cond.Trim();
                    int colon = text.IndexOf(':');
                    string typeName = colon < 0 ? text : text.Substring(0, colon);
                    SLGTutorialConditionType type;
                    // Matching ignores case. A name that isn't an enum member becomes -1.
                    if (!Enum.TryParse(typeName, true, out type))
                    {
                        type = (SLGTutorialConditionType)(-1);
                    }
                    // Only the first colon splits type from value, so "PLAYER_LEVEL:3:99" passes
                    // "3:99".
                    _AWCGBasicTutorialCondition condition = _AWCGBasicTutorialCondition.readCondition(type, colon < 0 ? string.Empty : text.Substring(colon + 1));
                    // An entry that fails to parse becomes a condition that never holds, instead
                    // of being dropped, so its group can no longer hold.
                    list.Add(condition ?? WCGTutorialConditionFalse.readCond(text));
                }
                // Groups left empty are skipped. If none remain, the list is empty, and IsEnable
                // treats that as always holding.
                if (list.Count > 0)
                {
                    obj.groupList.Add(list);
                }
            }
            return obj;
        }

        /// <summary>The text inside &lt;tag&gt;..&lt;/tag&gt;; text with no such tag is taken whole.</summary>
        public static string readTag(string _str, string _tag)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return string.Empty;
            }
            string open = "<" + _tag + ">";
            int start = _str.IndexOf(open, StringComparison.Ordinal);
            if (start < 0)
            {
                // Without the tag, text that starts with another tag reads as empty, and any other
                // text is taken whole.
                return _str.Trim().StartsWith("<") ? string.Empty : _str.Trim();
            }
            start += open.Length;
            int end = _str.IndexOf("</" + _tag + ">", start, StringComparison.Ordinal);
            return (end < 0 ? _str.Substring(start) : _str.Substring(start, end - start)).Trim();
        }
    }
}
