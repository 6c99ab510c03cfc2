using System;
using System.Xml;

/// <summary>
/// Reads the XML-like data strings (AI files, effect lists): each child element with children
/// of its own goes to the node reader, each leaf to the value reader with its text.
/// </summary>
public static class XMLCommonFunc
{
    public delegate bool ReadingNodeFunc<T>(T _obj, XmlNode _node, string _name);
    public delegate void ReadingNodeValueFunc<T>(T _obj, string _name, string _value);

    /// <summary>
    /// Parses _xmlStr and reads the children of its root element into _obj. Returns false when
    /// the text is not well-formed.
    /// </summary>
    public static bool readXML<T>(string _xmlStr, T _obj, ReadingNodeFunc<T> _nodeFunc, ReadingNodeValueFunc<T> _valueFunc)
    {
        if (string.IsNullOrEmpty(_xmlStr))
        {
            return false;
        }
        var doc = new XmlDocument();
        try
        {
            doc.LoadXml(_xmlStr);
        }
        catch (XmlException)
        {
            return false;
        }
        readNode(doc.DocumentElement, _obj, _nodeFunc, _valueFunc);
        return true;
    }

    public static void readNode<T>(XmlNode _node, T _obj, ReadingNodeFunc<T> _nodeFunc, ReadingNodeValueFunc<T> _valueFunc)
    {
        foreach (XmlNode child in _node.ChildNodes)
        {
            if (child.NodeType != XmlNodeType.Element)
            {
                continue;
            }
            bool isLeaf = true;
            foreach (XmlNode sub in child.ChildNodes)
            {
                if (sub.NodeType == XmlNodeType.Element)
                {
                    isLeaf = false;
                    break;
                }
            }
            if (!isLeaf && _nodeFunc != null && _nodeFunc(_obj, child, child.Name))
            {
                continue;
            }
            if (isLeaf && _valueFunc != null)
            {
                _valueFunc(_obj, child.Name, child.InnerText.Trim());
            }
        }
    }
}
