/*
 * Defines the AI component for battle entities, keyed by a unique integer Id, and the MainAIRef
 * data it carries. MainAIRef.read builds a MainAIRef from an XML string through
 * XMLCommonFunc.readXML, passing a callback that sorts child nodes by tag name. ai_n nodes go into
 * the node list, ai_t nodes into the timer list and init_trigger nodes into the initial trigger
 * list. Each item is read with a reference back to the new MainAIRef. The lists are created only
 * when their first item arrives, so a list whose tag never appears stays null.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
	[LogicAttribute]
	public class AIComponent : IComponent
	{
		/// <summary>
		/// Primary entity index, so a lookup by Id yields at most one entity.
		/// </summary>
		[PrimaryEntityIndex]
		public int Id;
		public MainAIRef aiRef;
	}
}

public class MainAIRef
{
	#region Super
	private long _m_lAiId;	
	private List<WCGAITriggerInfo> _m_lAIInitTriggerList;
	private List<WCGAINodeRef> _m_lAINodeList;
	private List<WCGAITimerRef> _m_lAITimerList;

	private static XMLCommonFunc.ReadingNodeValueFunc<MainAIRef> acr;
	#endregion
    public MainAIRef(long _aiId)
    {
        _m_lAiId = _aiId;
    }
    public long AiId
    {
        get { return _m_lAiId; }
    }
	/// <summary>
	/// Returns null, not an empty list, when the XML held no ai_n node that read as non-null.
	/// </summary>
	public  List<WCGAINodeRef> AINodeList
	{
		get{ return _m_lAINodeList;}
	}
	#region Method
	public static MainAIRef read(string _xmlStr, long _aiId)
	{
		MainAIRef _mainAIRef1 = new MainAIRef(_aiId);
        XMLCommonFunc.readXML<MainAIRef>(_xmlStr, _mainAIRef1, new XMLCommonFunc.ReadingNodeFunc<MainAIRef>((_obj, _node, _name)=>{
            // Tag names match case-insensitively. Returning true marks the node as handled, and
            // any other tag name returns false.
            if(_name.Equals("ai_n", StringComparison.OrdinalIgnoreCase))
			{
				WCGAINodeRef _mainAINode = WCGAINodeRef.read(_node, _mainAIRef1);
				// An ai_n node that reads as null is dropped, and the list is not created for it.
				if(_mainAINode != null)
				{
				    if(_obj._m_lAINodeList == null)
                    {
                        _obj._m_lAINodeList = new List<WCGAINodeRef>();                        
                    }
                    _obj._m_lAINodeList.Add(_mainAINode);
				}
				return true;
			}else if(_name.Equals("ai_t", StringComparison.OrdinalIgnoreCase))
			{
				WCGAITimerRef _ART = WCGAITimerRef.read(_node, _mainAIRef1);
				if(_obj._m_lAITimerList ==null)
				{
					_obj._m_lAITimerList = new List<WCGAITimerRef>();                        
				}
				_obj._m_lAITimerList.Add(_ART);
				return true;
			}else if(_name.Equals("init_trigger", StringComparison.OrdinalIgnoreCase))
			{
			    if(_obj._m_lAIInitTriggerList == null)
			    {
					_obj._m_lAIInitTriggerList = new List<WCGAITriggerInfo>();
			    }
			    _obj._m_lAIInitTriggerList.Add(WCGAITriggerInfo.readTriggerInfo(_node, _mainAIRef1));
			    return true;
			}
            // The value callback has an empty body, so any name/value pairs passed to it are
            // ignored.
            return false;
        }), new XMLCommonFunc.ReadingNodeValueFunc<MainAIRef>((_obj, _name, _value) =>
            {
            }));
		return _mainAIRef1;
	}
    #endregion
}
