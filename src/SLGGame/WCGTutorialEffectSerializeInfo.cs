/*
 * Turns a tutorial table's effect string into a list of effect infos, one for each ';'-separated
 * item. readEffect picks the info class from the item's leading name, and the item's other
 * ':'-separated parts become its parameters. An item that reads as nothing is logged and skipped,
 * so the list can come back empty, while an empty or null string gives null.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// Reads effect strings: effects separated by ';', each "TYPE:param:param" with TYPE a
    /// SLGTutorialEffectType name, or a SLGTutorialEffectSpecialType name (a SHOW_EFFECT), or
    /// "click" (pass the click on to the pointed button) or "done" (the tutorial is done). An
    /// empty string reads as no effects (null).
    /// </summary>
    public class WCGTutorialEffectSerializeInfo
    {
        /// <summary>
        /// Holds the parsed effect; effectType reads through it, so this must be set before
        /// effectType is used.
        /// </summary>
        public _AWCGTutorialEffectInfo effectInfo;

        public SLGTutorialEffectType effectType
        {
            get { return effectInfo.effectType; }
        }

        public static List<WCGTutorialEffectSerializeInfo> readEffectList(string _str)
        {
            if (string.IsNullOrEmpty(_str))
            {
                return null;
            }
            List<WCGTutorialEffectSerializeInfo> list = new List<WCGTutorialEffectSerializeInfo>();
            // RemoveEmptyEntries drops blank items, so "A;;B;" reads as two items.
            foreach (string item in _str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                _AWCGTutorialEffectInfo info = readEffect(item.Trim());
                if (null == info)
                {
                    UnityEngine.Debug.LogError("教程效果配置错误: " + item);
                    continue;
                }
                WCGTutorialEffectSerializeInfo serialize = new WCGTutorialEffectSerializeInfo();
                serialize.effectInfo = info;
                list.Add(serialize);
            }
            return list;
        }

        private static _AWCGTutorialEffectInfo readEffect(string _str)
        {
            // Example: "done:12:13" splits into the name "done" and the parameters "12" and "13";
            // the name is removed, so ParamList holds only the parameters.
            List<string> parts = new List<string>(_str.Split(':'));
            string name = parts[0].Trim();
            parts.RemoveAt(0);
            // The words "click" and "done" are checked before the enum names, so they win over any
            // enum name spelled the same way.
            if (name.Equals("click", StringComparison.OrdinalIgnoreCase))
            {
                return new SLGTutorialEffectShowEffect { EffectSpecialType = SLGTutorialEffectSpecialType.TUTORIAL_COMBINE_CLICK, ParamList = parts };
            }
            if (name.Equals("done", StringComparison.OrdinalIgnoreCase))
            {
                return new WCGTutorialEffectCommon(SLGTutorialEffectType.TUTORIAL_DONE) { ParamList = parts };
            }
            SLGTutorialEffectType type;
            if (Enum.TryParse(name, true, out type) && type != SLGTutorialEffectType.NONE)
            {
                switch (type)
                {
                    case SLGTutorialEffectType.SHOW_EFFECT:
                        SLGTutorialEffectSpecialType special;
                        // A SHOW_EFFECT needs its special type as its first parameter, which is
                        // then removed: "SHOW_EFFECT:TUTORIAL_COMBINE_CLICK:x" gives that special
                        // type with the parameters ["x"].
                        if (parts.Count == 0 || !Enum.TryParse(parts[0], true, out special))
                        {
                            return null;
                        }
                        parts.RemoveAt(0);
                        return new SLGTutorialEffectShowEffect { EffectSpecialType = special, ParamList = parts };
                    case SLGTutorialEffectType.RECEIVE_PROTOCOL:
                        if (parts.Count < 2)
                        {
                            return null;
                        }
                        // The two ids are the first two parameters, and they stay in ParamList as
                        // well.
                        return new WCGTutorialEffectRecProtocol { MainId = byte.Parse(parts[0]), SubId = byte.Parse(parts[1]), ParamList = parts };
                    default:
                        return new WCGTutorialEffectCommon(type) { ParamList = parts };
                }
            }
            // A name is tried as a special type only when it is no effect type; it then reads as a
            // SHOW_EFFECT, with every following part as a parameter.
            SLGTutorialEffectSpecialType specialType;
            if (Enum.TryParse(name, true, out specialType) && specialType != SLGTutorialEffectSpecialType.NONE)
            {
                return new SLGTutorialEffectShowEffect { EffectSpecialType = specialType, ParamList = parts };
            }
            return null;
        }
    }
}
