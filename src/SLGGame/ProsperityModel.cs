using GC2GS.p100_NoticeOp;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The city's prosperity: the last value the server sent, recovering by RecoverPerHour points an
    /// hour up to the maximum; the bonus tiers come from General's ProsperityLimit lists.
    /// </summary>
    public class ProsperityModel : Singleton<ProsperityModel>
    {
        public const int RecoverPerHour = 60;

        private float _m_fValue;
        private float _m_fReceiveTime;

        public int MaxProsperity { get; private set; }

        public float CurrentProsperity
        {
            get
            {
                if (Singleton<MainCityModel>.instance.Fire)
                {
                    return _m_fValue;
                }
                return Mathf.Min(MaxProsperity, _m_fValue + (Time.realtimeSinceStartup - _m_fReceiveTime) * RecoverPerHour / 3600f);
            }
        }

        /// <summary>Seconds until prosperity is full again.</summary>
        public float ReversionTime
        {
            get { return Mathf.Max(0f, (MaxProsperity - CurrentProsperity) * 3600f / RecoverPerHour); }
        }

        public void SetProsperity(float _cur, int _max)
        {
            _m_fValue = _cur;
            MaxProsperity = _max;
            _m_fReceiveTime = Time.realtimeSinceStartup;
            SlgMsgSend.SendMsg(SlgMsgType.UPGRADE_PROSPERITY_CALLBACK, null);
        }

        public void Recv_100_020_ProsperityNoticeRes(GC2GS_100_020_ProsperityNoticeRes _msg)
        {
            SetProsperity(_msg.getCurValue(), _msg.getMaxValue());
        }

        /// <summary>The highest bonus tier whose limit the maximum reaches (0 below the first).</summary>
        public int GetRefIndex(int _maxProsperity)
        {
            int index = 0;
            for (int i = 0; i < GeneralTable.Instance.ProsperityLimitListLength; i++)
            {
                if (_maxProsperity >= GeneralTable.Instance.ProsperityLimitList(i))
                {
                    index = i;
                }
            }
            return index;
        }

        public float GetProsperityLimitByIndex(int _index)
        {
            return _index < GeneralTable.Instance.ProsperityLimitListLength ? GeneralTable.Instance.ProsperityLimitList(_index) : 0;
        }

        /// <summary>The tier's bonus in percent (the table holds hundredths).</summary>
        public float GetCurrentPer(int _index)
        {
            return _index < GeneralTable.Instance.ProsperityLimitBonusListLength ? GeneralTable.Instance.ProsperityLimitBonusList(_index) / 100f : 0f;
        }

        /// <summary>Percent lost for a prosperity ratio given in hundredths of a percent.</summary>
        public float GetLosePer(float _ratio)
        {
            return Mathf.Clamp(10000f - _ratio, 0f, 10000f) / 100f;
        }
    }
}
