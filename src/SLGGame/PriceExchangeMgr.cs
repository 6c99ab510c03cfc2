using UnityEngine;

namespace SLGGame
{
    /// <summary>What finishing a timed job at once costs in diamonds.</summary>
    public class PriceExchangeMgr : Singleton<PriceExchangeMgr>
    {
        /// <summary>Seconds one diamond buys.</summary>
        public const int SecondsPerDiamond = 60;

        /// <summary>Diamonds to skip _seconds of a job of kind _type (its row _refData, _num units): one per started minute, at least one when any time is left.</summary>
        public int getImmediatelyCostDiamond(PriceExchangeType _type, object _refData, float _seconds, bool _withTime, int _num)
        {
            if (!_withTime || _seconds <= 0f)
            {
                return 0;
            }
            return Mathf.Max(1, Mathf.CeilToInt(_seconds / SecondsPerDiamond));
        }
    }
}
