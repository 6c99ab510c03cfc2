/*
 * Holds the mail editor's state: recipient id lists, error and include-self flags, a row height, a
 * step counter, a type, an entry mode, a target and the last content.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	public partial class GUIWndEditMail
	{
		private List<long> _m_vRidList;
		private bool _m_vShowError;
		private bool _m_vShowIncludeSelf;
		private float _m_vSingleHeight;
		private ALStepCounter _m_vStep;
		private int _m_vType;
		private EnterType enterType;
		private long inputRid;
		private List<long> inputRidList;
		private string target;
		private string _m_vLastContent;
	}
}
