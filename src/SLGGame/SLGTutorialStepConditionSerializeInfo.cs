/*
 * Parses a condition string into a list. Entries are split on ';' with empty ones dropped, then
 * each is trimmed and split on ':'. The first part is read as the condition type, ignoring case,
 * and the rest are kept as parameters. For example, "show_window:GuiWndX; IN_STAGE_SCENE:1:2"
 * gives SHOW_WINDOW with [GuiWndX] and IN_STAGE_SCENE with [1, 2].
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// One condition of a tutorial step, read from "TYPE:param;TYPE:param" (TYPE a
    /// SLGTutorialStepConditionType name).
    /// </summary>
    public class SLGTutorialStepConditionSerializeInfo
    {
        public SLGTutorialStepConditionType conditionType;
        public List<string> ParamList = new List<string>();

        public static List<SLGTutorialStepConditionSerializeInfo> readEffectList(string _str)
        {
            List<SLGTutorialStepConditionSerializeInfo> list = new List<SLGTutorialStepConditionSerializeInfo>();
            // Null or empty input yields an empty list, never null.
            if (string.IsNullOrEmpty(_str))
            {
                return list;
            }
            foreach (string item in _str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<string> parts = new List<string>(item.Trim().Split(':'));
                SLGTutorialStepConditionSerializeInfo info = new SLGTutorialStepConditionSerializeInfo();
                // An unknown type logs the entry and skips it, while the remaining entries still
                // parse.
                if (!Enum.TryParse(parts[0], true, out info.conditionType))
                {
                    UnityEngine.Debug.LogError("教程步骤条件配置错误: " + item);
                    continue;
                }
                parts.RemoveAt(0);
                info.ParamList = parts;
                list.Add(info);
            }
            return list;
        }
    }
}
