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

        // Job 20: the summary list from the server fills ActivityMgr; the activity window lists it and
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
            Assert.Contains("ActivityName_Infernal", screen);
            Assert.Contains("ActivityName_Single", screen);
            Assert.DoesNotContain("ActivityName_Hunt", screen);
            // Sorted by the table's weight: the infernal (weight 10) comes before the single (20).
            Assert.Equal(SLGGame.RefData.EnumActivityType.Infernal, mgr.activityList[0].activityType);

            ALProtocolBuffer add = new ALProtocolBuffer();
            _putActivity(add, 3, 30, false);
            _deal028(4, add);
            Engine.Tick(0.1f);
            Assert.Equal(3, mgr.activityList.Count);
            Assert.Contains("ActivityName_Hunt", TextScreen.Render());
        }

        // Job 20: a click notice marks the activity viewed; a delete removes it from the list and the map.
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
    }
}
