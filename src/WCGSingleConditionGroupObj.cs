using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// A condition or a group of conditions joined by AND or OR. In the AI files a node's own
/// &lt;cond&gt; elements are joined by AND; &lt;and&gt; and &lt;or&gt; elements nest groups.
/// </summary>
public class WCGSingleConditionGroupObj
{
    public WCGSingleConditionObj conditionObj;
    public List<WCGSingleConditionGroupObj> childConditionList;
    public EWCGJudgeChar judgeType = EWCGJudgeChar.AND;

    /// <summary>
    /// A group with nothing to test counts as passing.
    /// </summary>
    public bool hasCondition()
    {
        return conditionObj != null;
    }

    /// <summary>
    /// Reads the cond, and and or children of _node into one group of the given judge type.
    /// </summary>
    public static WCGSingleConditionGroupObj readGroup(XmlNode _node, EWCGJudgeChar _judge)
    {
        var group = new WCGSingleConditionGroupObj();
        group.judgeType = _judge;
        foreach (XmlNode child in _node.ChildNodes)
        {
            if (child.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            WCGSingleConditionGroupObj sub = null;
            if (child.Name.Equals("cond", StringComparison.OrdinalIgnoreCase))
            {
                var cond = _AWCGBasicSingleCondition.readCondition(child.InnerText.Trim());
                if (cond == null)
                {
                    Services.Debug.LogError("AI condition not read: " + child.InnerText);
                    continue;
                }
                sub = new WCGSingleConditionGroupObj();
                sub.conditionObj = new WCGSingleConditionObj(EWCGConditionObjType.Single, cond);
            }
            else if (child.Name.Equals("and", StringComparison.OrdinalIgnoreCase))
            {
                sub = readGroup(child, EWCGJudgeChar.AND);
            }
            else if (child.Name.Equals("or", StringComparison.OrdinalIgnoreCase))
            {
                sub = readGroup(child, EWCGJudgeChar.OR);
            }
            if (sub == null)
            {
                continue;
            }
            if (group.childConditionList == null)
            {
                group.childConditionList = new List<WCGSingleConditionGroupObj>();
            }
            group.childConditionList.Add(sub);
        }
        if (group.childConditionList != null)
        {
            group.conditionObj = new WCGSingleConditionObj(EWCGConditionObjType.Group, null);
        }
        return group;
    }
}
