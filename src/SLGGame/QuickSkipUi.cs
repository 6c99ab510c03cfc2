namespace SLGGame
{
    /// <summary>
    /// Jumps to the city's building windows by their registered names, through the UI manager, so the
    /// window comes back when the one opened is closed.
    /// </summary>
    public static class QuickSkipUi
    {
        public const string BuildingShopWnd = "CityBuildGuiWndBuildingShop";
        public const string BuildingWnd = "GuiWndBuilding";
        public const string SoliderManageWnd = "GuiWndSoliderManage";
        public const string SpeedUpWnd = "GuiWndSpeedUpItemUse";

        private static void _open(string _wndName)
        {
            if (null != SlgUIType.GetWnd(_wndName))
            {
                SlgUIMgr.instance.PushWindow(_wndName);
            }
        }

        /// <summary>The shop of buildings the player can still build.</summary>
        public static void OpenBuildingShop()
        {
            _open(BuildingShopWnd);
        }

        /// <summary>The building list (-1: no building picked).</summary>
        public static void OpenBulidingList(long _buildingUid)
        {
            _open(BuildingWnd);
        }

        public static void OpenBulidingUpLevel(BaseBuildingModel _building)
        {
            _open(BuildingWnd);
        }

        /// <summary>The troop buildings' window (-1 or none: no building picked).</summary>
        public static void OpenSoliderListWnd(long _buildingUid = -1)
        {
            _open(SoliderManageWnd);
        }

        public static void OpenSoliderSpeedUpWin(ArmyBuildingModel _building, SpeedWinType _type)
        {
            _open(SpeedUpWnd);
        }

        public static void OpenApparatusSpeedUpWin(ApparatusItemModel _apparatus, object _callBack)
        {
            _open(SpeedUpWnd);
        }
    }
}
