using System;
using ALBasicProtocolPack;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace Tests
{
    /// <summary>
    /// Windows M-Z and the state they show: activities from the server's 028 messages, the main window's
    /// queues from the city's notices.
    /// </summary>
    [Collection("Engine")]
    public class WindowsMZTests : IDisposable
    {
        static bool _g_tables;

        public WindowsMZTests()
        {
            Engine.Reset();
            if (!_g_tables)
            {
                _g_tables = true;
                Engine.RunInitializeOnLoadMethods(typeof(ActivityMgr).Assembly);
                SLGGame.RefData.CLRefDataModule.Init(null);
            }
        }

        public void Dispose()
        {
            GUIWndActivity.instance.hideWnd(null);
            Engine.Reset();
        }

        static long _seconds(DateTime _utc)
        {
            return new DateTimeOffset(_utc).ToUnixTimeSeconds();
        }

        static void _putActivity(ALProtocolBuffer _buf, int _activityId, int _refId, bool _clicked)
        {
            long now = _seconds(DateTime.UtcNow);
            _buf.putInt(_activityId);
            _buf.putInt(_refId);
            _buf.putLong(now - 3600);
            _buf.putLong(now - 60);
            _buf.putLong(now + 2 * 86400);
            _buf.putBool(_clicked);
        }

        /// <summary>Hands a message body to the 028 main dealer, as the GS dispatcher does.</summary>
        static void _deal028(byte _sub, ALProtocolBuffer _buf)
        {
            new WCGSGMainDealer_028_ActivityOp().dealProtocol(null, _sub, new ALProtocolBuffer(_buf.toArray(), 0, _buf.toArray().Length));
        }

        // The summary list from the server fills ActivityMgr; the activity window lists it and
        // follows an added activity.
        [Fact]
        public void ActivityMessagesFillActivityMgrAndItsWindow()
        {
            ALProtocolBuffer list = new ALProtocolBuffer();
            list.putInt(2);
            _putActivity(list, 2, 20, true);
            _putActivity(list, 1, 10, false);
            _deal028(1, list);

            ActivityMgr mgr = Singleton<ActivityMgr>.instance;
            Assert.Equal(2, mgr.activityList.Count);
            Assert.True(mgr.activityDic.ContainsKey((int)SLGGame.RefData.EnumActivityType.Infernal));
            Assert.True(mgr.IsHaveNewActivity());

            GUIWndActivity.instance.showWnd(null);
            Engine.Tick(0.1f);
            string screen = TextScreen.Render();
            Assert.Contains("Infernal Trial", screen);
            Assert.Contains("Lone Champion", screen);
            Assert.DoesNotContain("The Hunt", screen);
            // Sorted by the table's weight: the infernal (weight 10) comes before the single (20).
            Assert.Equal(SLGGame.RefData.EnumActivityType.Infernal, mgr.activityList[0].activityType);

            ALProtocolBuffer add = new ALProtocolBuffer();
            _putActivity(add, 3, 30, false);
            _deal028(4, add);
            Engine.Tick(0.1f);
            Assert.Equal(3, mgr.activityList.Count);
            Assert.Contains("The Hunt", TextScreen.Render());
        }

        // A click notice marks the activity viewed; a delete removes it from the list and the map.
        [Fact]
        public void ActivityClickAndDeleteChangeTheManagersState()
        {
            ALProtocolBuffer list = new ALProtocolBuffer();
            list.putInt(1);
            _putActivity(list, 3, 30, false);
            _deal028(1, list);
            ActivityMgr mgr = Singleton<ActivityMgr>.instance;
            Assert.True(mgr.IsHaveNewActivity());

            ALProtocolBuffer click = new ALProtocolBuffer();
            click.putInt(3);
            _deal028(6, click);
            Assert.False(mgr.IsHaveNewActivity());

            ALProtocolBuffer del = new ALProtocolBuffer();
            del.putInt(3);
            _deal028(5, del);
            Assert.Empty(mgr.activityList);
            Assert.Empty(mgr.activityDic);
        }

        static void _deal(ALBasicProtocolPack._IALProtocolSubOrderDealer _dealer, ALProtocolBuffer _buf)
        {
            byte[] bytes = _buf.toArray();
            _dealer.dealProtocol(null, new ALProtocolBuffer(bytes, 0, bytes.Length));
        }

        static ALProtocolBuffer _building(long _uid, int _refId, int _a, int _b)
        {
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putLong(_uid);
            buf.putInt(_refId);
            buf.putInt(_a);
            buf.putInt(_b);
            return buf;
        }

        /// <summary>The server's timer notice (100_028) for one timer.</summary>
        static void _timer(TimerTypeEnum _type, long _uid, long _end)
        {
            ALProtocolBuffer buf = new ALProtocolBuffer();
            buf.putInt(1);
            buf.putInt((int)_type);
            buf.putLong(_uid);
            buf.putLong(_end);
            _deal(new GSSubDealer_100_028_TimerInfoNoticeRes(), buf);
        }

        // A building from the create notice joins the upgrade queue on its timer (100_028) and
        // leaves it, one level up, on the upgrade notice; the warehouse's level row is the one the
        // main window divides the resources by.
        [Fact]
        public void BuildingNoticesDriveTheUpgradeQueue()
        {
            CityBuildModel city = Singleton<CityBuildModel>.instance;
            _deal(new GSSubDealer_100_007_CreateSuccessNotify(), _building(91001, 2, 3, 4));
            BaseBuildingModel warehouse = city.buildingDic[91001];
            Assert.Equal(SLGGame.RefData.EnumBuildingType.Warehouse, warehouse.RefData.BuildingType);
            Assert.Equal(1, warehouse.Level);
            Assert.Equal(10000, SLGGame.RefData.BuildingWarehouseTable.BuildingWarehousesByKey(city.GetBuildingUpgradeId(warehouse.RefData.Id, warehouse.Level)).Capacity);

            object upgraded = null;
            MsgCallBack onUpgrade = (object _obj) => upgraded = _obj;
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, onUpgrade);
            try
            {
                _timer(TimerTypeEnum.BLDG_UPGRADE, 91001, _seconds(DateTime.UtcNow) + 600);
                Assert.Contains(warehouse, city.upgradeQueue);
                Assert.InRange(warehouse.UpgradeTime, 590f, 600f);
                Assert.InRange(warehouse.GetUpgradeProgress(), 0f, 0.05f);

                _deal(new GSSubDealer_100_001_UpgradeSuccessNotify(), _building(91001, 2, 2, 0));
                Assert.DoesNotContain(warehouse, city.upgradeQueue);
                Assert.Equal(2, warehouse.Level);
                Assert.Same(warehouse, upgraded);
                Assert.Equal(0f, warehouse.UpgradeTime);
            }
            finally
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, onUpgrade);
            }
        }

        // A barracks counts as a busy troop building while its recruit timer runs,
        // and is free again on the recruit notice; a timer for an unknown building changes nothing.
        [Fact]
        public void RecruitTimerAndNoticeChangeTheBusyTroopBuildings()
        {
            CityBuildModel city = Singleton<CityBuildModel>.instance;
            _deal(new GSSubDealer_100_007_CreateSuccessNotify(), _building(91002, 3, 5, 6));
            ArmyBuildingModel barracks = city.buildingDic[91002] as ArmyBuildingModel;
            Assert.NotNull(barracks);
            int before = city.ArmsBuildingRuningCount;

            _timer(TimerTypeEnum.BARRACKS_RECRUIT, 91002, _seconds(DateTime.UtcNow) + 120);
            Assert.Equal(ArmyBuildingState.Recruit, barracks.BuildingState);
            Assert.NotNull(barracks.recruiting);
            Assert.Equal(before + 1, city.ArmsBuildingRuningCount);

            _timer(TimerTypeEnum.BARRACKS_RECRUIT, 99999, _seconds(DateTime.UtcNow) + 120);
            Assert.Equal(before + 1, city.ArmsBuildingRuningCount);

            _deal(new GSSubDealer_100_003_RecruitSucNotice(), _building(91002, 3001, 50, 0));
            Assert.Equal(ArmyBuildingState.None, barracks.BuildingState);
            Assert.Null(barracks.recruiting);
            Assert.Equal(before, city.ArmsBuildingRuningCount);
        }
    }
}
