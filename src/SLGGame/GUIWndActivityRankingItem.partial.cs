/*
 * Holds sprite sub windows for the icon and its background, the rank, and XLua DelegateBridge
 * slots.
 */
using XLua;

namespace SLGGame
{
	public partial class GUIWndActivityRankingItem
	{
		private WCGGuiWndSprite _m_wIcon;
		private WCGGuiWndSprite _m_wIconBg;
		private int rank;

		/// <summary>
		/// One static slot each for the constructor, the lifecycle methods, SetData and
		/// SetMyRankBg; XLua's hotfix feature can route those calls to Lua.
		/// </summary>
		private static DelegateBridge _c__Hotfix0_ctor;
		private static DelegateBridge __Hotfix0__onWndInitDone;
		private static DelegateBridge __Hotfix0__onShowWnd;
		private static DelegateBridge __Hotfix0__onHideWnd;
		private static DelegateBridge __Hotfix0__onReset;
		private static DelegateBridge __Hotfix0__onDiscard;
		private static DelegateBridge __Hotfix0_SetData;
		private static DelegateBridge __Hotfix0_SetMyRankBg;
	}
}
