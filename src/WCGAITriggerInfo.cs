/*
 * Reads the trigger an AI starts with from the trigger children of an init_trigger element,
 * turning each TYPE:rest text into a trigger object.
 */
using System;
using System.Xml;

/// <summary>
/// A trigger the AI starts with (an &lt;init_trigger&gt; element holding &lt;trigger&gt;TYPE:what&lt;/trigger&gt;).
/// </summary>
public class WCGAITriggerInfo
{
    private MainAIRef _m_owner;
    private _AWCGBasicAITrigger _m_trigger;

    public static WCGAITriggerInfo readTriggerInfo(XmlNode _node, MainAIRef _owner)
    {
        var info = new WCGAITriggerInfo();
        info._m_owner = _owner;
        foreach (XmlNode child in _node.ChildNodes)
        {
            if (!child.Name.Equals("trigger", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            string str = child.InnerText.Trim();
            int col = str.IndexOf(':');
            EWCGAITriggerType type;
            // For "SPECIAL:x", col is 7, the prefix parses case-insensitively, and "x" goes to
            // readAITrigger. col > 0 rejects text with no colon or an empty type; a later valid
            // trigger replaces an earlier one.
            if (col > 0 && Enum.TryParse(str.Substring(0, col), true, out type))
            {
                info._m_trigger = _AWCGBasicAITrigger.readAITrigger(type, str.Substring(col + 1));
            }
        }
        return info;
    }
}
