using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;

namespace SLGGame
{
    /// <summary>
    /// The gift bags the server offers for a limited time: their end times, and the hint that a new
    /// one waits in the recharge gift window.
    /// </summary>
    public class RechargeGiftMgr : Singleton<RechargeGiftMgr>
    {
        private Dictionary<int, long> _m_dicGiftEndTime = new Dictionary<int, long>();
        private bool _m_bNewGift;

        /// <summary>Whether the gift window shows its "new gift" hint.</summary>
        public bool isShowClickGo;

        public bool IsHaveGiftTimeData(int _giftId)
        {
            long end;
            return _m_dicGiftEndTime.TryGetValue(_giftId, out end) && end > 0;
        }

        public DateTime GetRechargeGiftTimeData(int _giftId)
        {
            long end;
            _m_dicGiftEndTime.TryGetValue(_giftId, out end);
            return TimeUtil.GetDataTime(end);
        }

        /// <summary>Opens the gift window once for gifts that arrived since the last time.</summary>
        public void TriggerGift()
        {
            if (!_m_bNewGift)
            {
                return;
            }
            _m_bNewGift = false;
            isShowClickGo = true;
            GuiWndRechargeGift.instance.showWnd(null);
        }

        public void Recv_100_038_GiftInfoNoticeRes(GC2GS_100_038_GiftInfoNoticeRes _msg)
        {
            List<GC2GS_GiftInfo> gifts = _msg.getGifts();
            for (int i = 0; i < gifts.Count; i++)
            {
                if (!_m_dicGiftEndTime.ContainsKey(gifts[i].getGiftId()))
                {
                    _m_bNewGift = true;
                }
                _m_dicGiftEndTime[gifts[i].getGiftId()] = gifts[i].getEndTime();
            }
            if (_m_bNewGift && GUIWndMain.instance.isShow)
            {
                TriggerGift();
            }
        }

        /// <summary>A bag was paid for: it leaves the timed offers and the open window reloads its list.</summary>
        public void Recv_100_041_BuyGiftNoticeRes(GC2GS_100_041_BuyGiftNoticeRes _msg)
        {
            _m_dicGiftEndTime.Remove(_msg.getGiftId());
            if (GuiWndRechargeGift.instance.isShow)
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_001_GiftInfoList());
            }
        }
    }
}
