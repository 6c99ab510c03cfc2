/*
 * Holds one activity points row's state: its reward item windows, its reward record, a stage and
 * the current point total. It also holds static XLua DelegateBridge slots, one per listed method,
 * which XLua's hotfix mechanism can fill to replace those methods. SetComplete has two slots.
 */
using System.Collections.Generic;
using XLua;

namespace SLGGame
{
    public partial class GUIWndSubActivityIntegralItem
    {
        private List<GUIWndBackpackItem> _m_lItemWndList;
        private RefData.ActivityRewardDoc refData;
        private int stage;
        private int curIntegral;

        private static DelegateBridge _c__Hotfix0_ctor;
        private static DelegateBridge __Hotfix0__onWndInitDone;
        private static DelegateBridge __Hotfix0__onShowWnd;
        private static DelegateBridge __Hotfix0__onHideWnd;
        private static DelegateBridge __Hotfix0__onReset;
        private static DelegateBridge __Hotfix0__onDiscard;
        private static DelegateBridge __Hotfix0_FirstRewardIsDiamond;
        private static DelegateBridge __Hotfix0_SetData;
        private static DelegateBridge __Hotfix0_addItemWnd;
        private static DelegateBridge __Hotfix0_OnClickItem;
        private static DelegateBridge __Hotfix0_OnRefreshInfernal;
        private static DelegateBridge __Hotfix0_OnRefreshSingle;
        private static DelegateBridge __Hotfix0_SetComplete;
        private static DelegateBridge __Hotfix1_SetComplete;
    }
}
