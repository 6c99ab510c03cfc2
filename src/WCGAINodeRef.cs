/*
 * Builds a tree of AI nodes from XML by recursion. Each node reads its condition group from its
 * own element, then walks the element's children: an action element becomes the node's action, and
 * each nested ai_n becomes a child node built the same way. The owner is handed down unchanged, so
 * every node in a tree refers to the same MainAIRef.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One node of an AI tree (an &lt;ai_n&gt; element): its conditions (&lt;cond&gt;, &lt;and&gt;,
/// &lt;or&gt;), its action (&lt;action&gt;TYPE:what&lt;/action&gt;) and its child nodes.
/// </summary>
public class WCGAINodeRef
{
    private MainAIRef _m_owner;
    private WCGSingleConditionGroupObj _m_conditionGroup;
    private _AWCGBasicAIAction _m_action;
    private List<WCGAINodeRef> _m_childNodeList;

    public WCGSingleConditionGroupObj AIConditionGroupList { get { return _m_conditionGroup; } }
    public _AWCGBasicAIAction ActionInfo { get { return _m_action; } }
    public List<WCGAINodeRef> ChildNodeList { get { return _m_childNodeList; } }

    public static WCGAINodeRef read(XmlNode _node, MainAIRef _owner)
    {
        var node = new WCGAINodeRef();
        node._m_owner = _owner;
        // AND is passed as the join for the node's conditions; the loop below does not look at
        // condition elements, which readGroup handles.
        node._m_conditionGroup = WCGSingleConditionGroupObj.readGroup(_node, EWCGJudgeChar.AND);
        foreach (XmlNode child in _node.ChildNodes)
        {
            // Whitespace, comments and other non-element nodes are skipped.
            if (child.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            if (child.Name.Equals("action", StringComparison.OrdinalIgnoreCase))
            {
                // If several action elements appear, the last one wins.
                node._m_action = _AWCGBasicAIAction.readAIAction(child.InnerText.Trim());
            }
            else if (child.Name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
            {
                var sub = read(child, _owner);
                if (sub != null)
                {
                    // The child list is created only on the first child, so ChildNodeList is null,
                    // not empty, for a leaf node and callers must check it.
                    if (node._m_childNodeList == null)
                    {
                        node._m_childNodeList = new List<WCGAINodeRef>();
                    }
                    node._m_childNodeList.Add(sub);
                }
            }
        }
        return node;
    }
}
