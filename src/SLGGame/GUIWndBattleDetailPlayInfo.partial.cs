using System.Collections.Generic;

namespace SLGGame
{
	public partial class GUIWndBattleDetailPlayInfo
	{
		// Made before the base constructor runs _onWndInitDone (the constructor's own lists come after it).
		private List<GUIWndRecordHeroItem> _m_recordHeroItemList = new List<GUIWndRecordHeroItem>();
		private List<WCGGuiWndSprite> _m_HaloList = new List<WCGGuiWndSprite>();
		private WCGGuiWndSprite _m_wSpecIcon;
		private WCGGuiWndSprite _m_skillIcon1;
		private WCGGuiWndSprite _m_skillIcon2;
		private WCGGuiWndSprite _m_vipIcon;
	}
}
