/*
 * Turns an XML effect list string into typed entries. readEffectList parses the whole list and,
 * for each effect child, flattens its leaf values with readValues. It takes the target and effect
 * types from those values through getEnum, and passes the element's own XML to
 * _AWCGEffectInfo.readEffectInfo for the type-specific part. getInt, getLong and getEnum are
 * lenient lookups that turn a missing or unparsable value into 0 or a given default instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// One entry of an effect list string:
/// &lt;effect_list&gt;&lt;effect&gt;&lt;effect_type&gt;DMG&lt;/effect_type&gt;&lt;dmg_type&gt;PHYS&lt;/dmg_type&gt;...&lt;/effect&gt;&lt;/effect_list&gt;.
/// Each entry's own values are read by the effect class its type names.
/// </summary>
[Serializable]
public class WCGEffectSerializeInfo
{
    public EWCGEffectTargetType target_type;
    public _AWCGEffectInfo effectInfo;

    /// <summary>
    /// Entries whose type has no effect class, or that cannot be read, are left out.
    /// </summary>
    public static List<WCGEffectSerializeInfo> readEffectList(string _effectStr)
    {
        var list = new List<WCGEffectSerializeInfo>();
        // A null or empty string gives an empty list before any XML parsing.
        if (string.IsNullOrEmpty(_effectStr))
        {
            return list;
        }
        var doc = new XmlDocument();
        try
        {
            doc.LoadXml(_effectStr);
        }
        catch (XmlException)
        {
            // Malformed XML drops the whole list, not one entry: the list is still empty here.
            Services.Debug.LogError("effect list not read: " + _effectStr);
            return list;
        }
        // The root element's name is not checked, and only its direct children are read. Text,
        // comments and elements other than "effect" (matched ignoring case) are skipped.
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.NodeType != XmlNodeType.Element || !node.Name.Equals("effect", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            var values = readValues(node.OuterXml);
            var info = new WCGEffectSerializeInfo();
            // A missing or unknown target_type falls back to TAR and an unknown effect_type to
            // NONE. The same element XML goes to readEffectInfo so that it can read its own
            // fields.
            info.target_type = getEnum(values, "target_type", EWCGEffectTargetType.TAR);
            info.effectInfo = _AWCGEffectInfo.readEffectInfo(getEnum(values, "effect_type", EWCGEffectType.NONE), node.OuterXml);
            if (info.effectInfo == null)
            {
                Services.Debug.LogError("effect not read: " + node.OuterXml);
                continue;
            }
            list.Add(info);
        }
        return list;
    }

    /// <summary>
    /// The leaf values of one &lt;effect&gt; element by name.
    /// </summary>
    public static Dictionary<string, string> readValues(string _infoStr)
    {
        // Keys ignore case, so "Target_Type" finds "target_type". A repeated name keeps its last
        // value, because the callback overwrites it.
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        XMLCommonFunc.readXML(_infoStr, values, null, (_obj, _name, _value) => { _obj[_name] = _value; });
        return values;
    }

    public static int getInt(Dictionary<string, string> _values, string _name)
    {
        string str;
        int v;
        // Parsing uses the invariant culture. For example "12" gives 12, while "1.5", "" or a
        // value beyond int range gives 0, the same as an absent name.
        if (_values.TryGetValue(_name, out str) && int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
        {
            return v;
        }
        return 0;
    }

    public static long getLong(Dictionary<string, string> _values, string _name)
    {
        string str;
        long v;
        if (_values.TryGetValue(_name, out str) && long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
        {
            return v;
        }
        return 0;
    }

    public static T getEnum<T>(Dictionary<string, string> _values, string _name, T _default) where T : struct
    {
        string str;
        T v;
        // Matching ignores case, so "tar" gives TAR. Enum.TryParse also accepts numeric strings.
        if (_values.TryGetValue(_name, out str) && Enum.TryParse(str, true, out v))
        {
            return v;
        }
        return _default;
    }
}
