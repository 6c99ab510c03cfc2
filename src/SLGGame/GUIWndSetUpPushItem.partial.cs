/*
 * Holds a push setting item's init flag, key and type.
 */
namespace SLGGame
{
	public partial class GUIWndSetUpPushItem
	{
		private bool _m_vIsInit;
		private string _m_vKey;
		private sbyte _m_vType;
	}
}
