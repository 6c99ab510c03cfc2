using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndBattleDetailPlayInfo
	{
		private List<GUIWndRecordHeroItem> _m_recordHeroItemList;
		private List<WCGGuiWndSprite> _m_HaloList;
		private WCGGuiWndSprite _m_wSpecIcon;
		private WCGGuiWndSprite _m_skillIcon1;
		private WCGGuiWndSprite _m_skillIcon2;
		private WCGGuiWndSprite _m_vipIcon;
	}
}
