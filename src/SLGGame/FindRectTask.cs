using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Looks for a step's target each frame until it is there (or about two seconds passed, then
    /// an empty rectangle) and hands its rectangle on.
    /// </summary>
    public class FindRectTask : _IALBaseMonoTask
    {
        private const int MaxTry = 60;

        private _AWCGTutorialNoticeRectDealer _m_dealer;
        private Action<Rect> _m_dCallBack;
        private int _m_iTry;

        public FindRectTask(_AWCGTutorialNoticeRectDealer _dealer, Action<Rect> _callBack)
        {
            _m_dealer = _dealer;
            _m_dCallBack = _callBack;
        }

        public void deal()
        {
            Rect rect;
            if (_m_dealer.getRect(out rect))
            {
                _m_dCallBack(rect);
                return;
            }
            if (++_m_iTry >= MaxTry)
            {
                _m_dCallBack(new Rect());
                return;
            }
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
