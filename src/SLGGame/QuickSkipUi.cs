using System.Collections.Generic;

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

        /// <summary>The building list (-1: no building picked; a building picked in the city opens its upgrade).</summary>
        public static void OpenBulidingList(long _buildingUid)
        {
            _pick(_buildingUid);
            _open(BuildingWnd);
        }

        /// <summary>The building is picked in the city (as a tap picks it), then its upgrade window opens.</summary>
        public static void OpenBulidingUpLevel(BaseBuildingModel _building)
        {
            _pick(null == _building ? -1 : _building.BuildingUid);
            _open(BuildingWnd);
        }

        /// <summary>The troop buildings' window (-1 or none: no building picked), with the building picked in the city.</summary>
        public static void OpenSoliderListWnd(long _buildingUid = -1)
        {
            _pick(_buildingUid);
            _open(SoliderManageWnd);
        }

        /// <summary>The speed-up window on the building's recruit or cure: its items go to the server (006_001).</summary>
        public static void OpenSoliderSpeedUpWin(ArmyBuildingModel _building, SpeedWinType _type)
        {
            _speedUp(new SpeedUpTimer(_type, () => _building.ManageTime, (_itemId, _num) =>
                WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(_itemId, _num))));
        }

        /// <summary>The speed-up window on the apparatus' upgrade: its items speed it (003_013, by items), then the callback (an Action) runs.</summary>
        public static void OpenApparatusSpeedUpWin(ApparatusItemModel _apparatus, object _callBack)
        {
            _speedUp(new SpeedUpTimer(SpeedWinType.ApparatusSpeed, () => _apparatus.UpgradeTime, (_itemId, _num) =>
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_003_CityBuild.make_003_013_SpeedApparatus(_apparatus.RefData.Id, 2, _itemId, _num));
                System.Action callBack = _callBack as System.Action;
                if (null != callBack)
                {
                    callBack();
                }
            }));
        }

        /// <summary>Picks the city's building of that uid as a tap on its object does (none: nothing picked).</summary>
        private static void _pick(long _buildingUid)
        {
            UnityEngine.Transform go = null == WCGGUISceneMain.instance.MainCityRoot ? null : WCGGUISceneMain.instance.MainCityRoot.transform.Find("Building_" + _buildingUid);
            if (null != go)
            {
                CityBuildMgr.instance.OnClickBuilding(go.gameObject);
            }
        }

        /// <summary>The speed-up window on the timer with the first speed-up item the player holds (none: the window's tip).</summary>
        private static void _speedUp(SpeedUpTimer _timer)
        {
            List<ItemInfo> items = Singleton<ItemMgr>.instance.GetBackpackItemList(RefData.EnumItemType.SpeedUp);
            if (0 == items.Count || _timer.GetUpgradeTime() <= 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SpeedUpItemUseFail_01"));
                return;
            }
            GuiWndSpeedUpItemUse wnd = SLGBasicUIWnd<GuiWndSpeedUpItemUse, GuiMonoSpeedUpItemUse>.instance;
            wnd.showWnd(() => wnd.initWnd(items[0], _timer));
        }

        /// <summary>A timer the speed-up window works on: its kind, the seconds left, what using items does.</summary>
        private class SpeedUpTimer : _SpeedUpWndInterface
        {
            private SpeedWinType _m_eType;
            private System.Func<float> _m_dTimeLeft;
            private System.Action<int, int> _m_dUse;

            public SpeedUpTimer(SpeedWinType _type, System.Func<float> _timeLeft, System.Action<int, int> _use)
            {
                _m_eType = _type;
                _m_dTimeLeft = _timeLeft;
                _m_dUse = _use;
            }

            public SpeedWinType winType { get { return _m_eType; } }
            public float GetUpgradeTime() { return _m_dTimeLeft(); }
            public void onClickMultipleBtn(int _itemId, int _num) { _m_dUse(_itemId, _num); }
        }
    }
}
