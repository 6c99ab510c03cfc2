/*
 * Reads one timer block from XML: its interval and its list of AI nodes, each built with
 * WCGAINodeRef.read and given the same owner.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// A timed AI block (an &lt;ai_t&gt; element): every &lt;interval&gt; seconds its &lt;ai_n&gt;
/// nodes are tried.
/// </summary>
public class WCGAITimerRef
{
    private MainAIRef _m_owner;
    private float _m_interval;
    /// <summary>
    /// Initialized here, so the list is empty rather than null when no ai_n is present.
    /// </summary>
    private List<WCGAINodeRef> _m_nodeList = new List<WCGAINodeRef>();

    public static WCGAITimerRef read(XmlNode _node, MainAIRef _owner)
    {
        var timer = new WCGAITimerRef();
        timer._m_owner = _owner;
        foreach (XmlNode child in _node.ChildNodes)
        {
            if (child.Name.Equals("interval", StringComparison.OrdinalIgnoreCase))
            {
                // Invariant culture makes "0.5" parse the same on every locale. If parsing fails,
                // the interval becomes 0, and a later interval element overwrites an earlier one.
                float.TryParse(child.InnerText.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out timer._m_interval);
            }
            else if (child.Name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
            {
                timer._m_nodeList.Add(WCGAINodeRef.read(child, _owner));
            }
        }
        return timer;
    }
}
