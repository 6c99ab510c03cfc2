using System.Collections.Generic;
using GC2GS;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The player's currencies by item type (gold, diamonds, wood, stone, iron, grain, energy, war and
    /// hunt tokens) and the restore times of the three tokens, kept up to date by the server's notices.
    /// </summary>
    public class CurrencyMgr : Singleton<CurrencyMgr>
    {
        private Dictionary<EnumItemType, long> _m_dicValue = new Dictionary<EnumItemType, long>();
        /// <summary>Next restore time (server seconds) of energy, war token and hunt token.</summary>
        private Dictionary<EnumItemType, long> _m_dicRestoreTime = new Dictionary<EnumItemType, long>();

        public int Diamond
        {
            get { return GetItemAllValue(EnumItemType.Diamond); }
        }

        private static EnumItemType _normalize(EnumItemType _type)
        {
            return _type == EnumItemType.DIAMOND ? EnumItemType.Diamond : _type;
        }

        public int GetItemAllValue(EnumItemType _type)
        {
            long value;
            return _m_dicValue.TryGetValue(_normalize(_type), out value) ? (int)value : 0;
        }

        public int GetItemValue(EnumItemType _type)
        {
            return GetItemAllValue(_type);
        }

        public bool IsEnoughCurrencyValue(EnumItemType _type, int _need)
        {
            return GetItemAllValue(_type) >= _need;
        }

        /// <summary>The cost, red when the player has less than it.</summary>
        public string GetStringCurrencyValue(EnumItemType _type, int _need)
        {
            return IsEnoughCurrencyValue(_type, _need) ? _need.ToString() : StringUtil.StringBuild("<color=#FF0000>", _need, "</color>");
        }

        /// <summary>What the player has, red when it is less than the cost.</summary>
        public string GetStringCurrencyHaveValue(EnumItemType _type, int _need)
        {
            string have = StringUtil.UintConversion(GetItemAllValue(_type));
            return IsEnoughCurrencyValue(_type, _need) ? have : StringUtil.StringBuild("<color=#FF0000>", have, "</color>");
        }

        public int GetEnergySecondTime()
        {
            return _restoreSeconds(EnumItemType.Energy);
        }

        public int GetWarTokenTime()
        {
            return _restoreSeconds(EnumItemType.WarToken);
        }

        public int GetHuntTokenTime()
        {
            return _restoreSeconds(EnumItemType.HuntToken);
        }

        private int _restoreSeconds(EnumItemType _type)
        {
            long time;
            if (!_m_dicRestoreTime.TryGetValue(_type, out time))
            {
                return 0;
            }
            return Mathf.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(time), TimeUtil.GetCurrentTimeByClient()));
        }

        /// <summary>Sets a currency and tells the windows that show it.</summary>
        public void SetValue(EnumItemType _type, long _value)
        {
            _type = _normalize(_type);
            _m_dicValue[_type] = _value;
            SlgMsgType msg = _msgOf(_type);
            if (msg != SlgMsgType.None)
            {
                SlgMsgSend.SendMsg(msg, _value);
            }
        }

        private static SlgMsgType _msgOf(EnumItemType _type)
        {
            switch (_type)
            {
                case EnumItemType.Diamond: return SlgMsgType.UPDATE_CURRENCY_DIAMOND;
                case EnumItemType.Gold: return SlgMsgType.UPDATE_CURRENCY_GOLD;
                case EnumItemType.Wood: return SlgMsgType.UPDATE_CURRENCY_WOOD;
                case EnumItemType.Stone: return SlgMsgType.UPDATE_CURRENCY_STONE;
                case EnumItemType.Iron: return SlgMsgType.UPDATE_CURRENCY_IRON;
                case EnumItemType.Grain: return SlgMsgType.UPDATE_CURRENCY_GRAIN;
                case EnumItemType.Energy: return SlgMsgType.UPDATE_CURRENCY_Energy;
                case EnumItemType.WarToken: return SlgMsgType.UPDATE_CURRENCY_WarToken;
                case EnumItemType.HuntToken: return SlgMsgType.UPDATE_CURRENCY_HuntToken;
            }
            return SlgMsgType.None;
        }

        public void Recv_100_005_UserResNotice(GC2GS_100_005_UserResNotice _msg)
        {
            List<GC2GS_ResInfo> list = _msg.getResList();
            for (int i = 0; i < list.Count; i++)
            {
                SetValue((EnumItemType)list[i].getType(), list[i].getValue());
            }
        }

        public void Recv_100_014_EnergyNotice(GC2GS_100_014_EnergyNotice _msg)
        {
            _m_dicRestoreTime[EnumItemType.Energy] = _msg.getRestoreTime();
            SetValue(EnumItemType.Energy, _msg.getValue());
        }

        public void Recv_100_015_WarTokenNotice(GC2GS_100_015_WarTokenNotice _msg)
        {
            _m_dicRestoreTime[EnumItemType.WarToken] = _msg.getRestoreTime();
            SetValue(EnumItemType.WarToken, _msg.getValue());
        }

        public void Recv_100_029_HuntTokenNotice(GC2GS_100_029_HuntTokenNotice _msg)
        {
            _m_dicRestoreTime[EnumItemType.HuntToken] = _msg.getRestoreTime();
            SetValue(EnumItemType.HuntToken, _msg.getValue());
        }
    }
}
