/*
 * Stores currency amounts in one dictionary, with DIAMOND folded into Diamond. SetItemValue clamps
 * at 0 and sends the update message for the type. Server notices feed it: a resource list, plus
 * energy, war token and hunt token notices that also set restore times. Those times turn into
 * seconds left through _secondsTo, and cost strings turn red when the amount held falls short.
 */
using System;
using System.Collections.Generic;
using GC2GS.p100_NoticeOp;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// The player's currencies: diamond, gold, the four resources, energy and the war and hunt tokens, with the
	/// server times at which energy and the tokens next grow by one. DIAMOND is the diamond under its other name.
	/// </summary>
	public class CurrencyMgr : Singleton<CurrencyMgr>
	{
		/// <summary>
		/// Missing types read as 0. DIAMOND is never a key, because _key maps it to Diamond.
		/// </summary>
		private Dictionary<EnumItemType, int> _m_dValues = new Dictionary<EnumItemType, int>();

		/// <summary>Server seconds of the next +1 of energy, war token and hunt token.</summary>
		public long energyNextTime;
		public long warTokenNextTime;
		public long huntTokenNextTime;

		public int Diamond { get { return GetItemValue(EnumItemType.Diamond); } }

		/// <summary>
		/// Lists DIAMOND as well, although its amount lives under Diamond.
		/// </summary>
		public static bool IsCurrency(EnumItemType _type)
		{
			switch (_type)
			{
				case EnumItemType.DIAMOND:
				case EnumItemType.Diamond:
				case EnumItemType.Gold:
				case EnumItemType.Grain:
				case EnumItemType.Wood:
				case EnumItemType.Stone:
				case EnumItemType.Iron:
				case EnumItemType.Energy:
				case EnumItemType.WarToken:
				case EnumItemType.HuntToken:
					return true;
			}
			return false;
		}

		private static EnumItemType _key(EnumItemType _type)
		{
			return _type == EnumItemType.DIAMOND ? EnumItemType.Diamond : _type;
		}

		/// <summary>Sets a currency and tells the windows that show it.</summary>
		public void SetItemValue(EnumItemType _type, int _value)
		{
			// Negative input is stored as 0; for example, -5 becomes 0.
			_m_dValues[_key(_type)] = Math.Max(0, _value);
			SlgMsgType msg;
			// Any type outside _g_msgs is still stored, but no message is sent. This can happen
			// with a type number from the resource notice.
			if (_g_msgs.TryGetValue(_key(_type), out msg))
			{
				SlgMsgSend.SendMsg(msg);
			}
		}

		/// <summary>
		/// One update message per stored key; DIAMOND needs none, since it reaches here as Diamond.
		/// </summary>
		private static readonly Dictionary<EnumItemType, SlgMsgType> _g_msgs = new Dictionary<EnumItemType, SlgMsgType>
		{
			{ EnumItemType.Diamond, SlgMsgType.UPDATE_CURRENCY_DIAMOND },
			{ EnumItemType.Gold, SlgMsgType.UPDATE_CURRENCY_GOLD },
			{ EnumItemType.Iron, SlgMsgType.UPDATE_CURRENCY_IRON },
			{ EnumItemType.Wood, SlgMsgType.UPDATE_CURRENCY_WOOD },
			{ EnumItemType.Stone, SlgMsgType.UPDATE_CURRENCY_STONE },
			{ EnumItemType.Grain, SlgMsgType.UPDATE_CURRENCY_GRAIN },
			{ EnumItemType.WarToken, SlgMsgType.UPDATE_CURRENCY_WarToken },
			{ EnumItemType.HuntToken, SlgMsgType.UPDATE_CURRENCY_HuntToken },
			{ EnumItemType.Energy, SlgMsgType.UPDATE_CURRENCY_Energy },
		};

		public int GetItemValue(EnumItemType _type)
		{
			int value;
			return _m_dValues.TryGetValue(_key(_type), out value) ? value : 0;
		}

		public int GetItemAllValue(EnumItemType _type)
		{
			return GetItemValue(_type);
		}

		public bool IsEnoughCurrencyValue(EnumItemType _type, long _need)
		{
			// The int amount is widened to long before comparing. Example: 100 held against 150
			// needed gives false.
			return GetItemValue(_type) >= _need;
		}

		/// <summary>The cost, red when the player cannot pay it.</summary>
		public string GetStringCurrencyValue(EnumItemType _type, long _need)
		{
			string need = StringUtil.UintConversionReal(_need);
			// Example: 150 needed with 100 held gives the converted 150 wrapped in the red colour
			// tags.
			return IsEnoughCurrencyValue(_type, _need) ? need : StringUtil.StringBuild(DmConstant.DmColorStringRed, need, DmConstant.DmColorEnd);
		}

		/// <summary>"have/need", the have part red when short.</summary>
		public string GetStringCurrencyHaveValue(EnumItemType _type, long _need)
		{
			return Singleton<ItemMgr>.instance.GetBasicHaveCount(GetItemValue(_type), _need);
		}

		public int GetEnergySecondTime()
		{
			return _secondsTo(energyNextTime);
		}

		public int GetWarTokenTime()
		{
			return _secondsTo(warTokenNextTime);
		}

		public int GetHuntTokenTime()
		{
			return _secondsTo(huntTokenNextTime);
		}

		private static int _secondsTo(long _serverSeconds)
		{
			// A time of 0 or below means no restore is pending, so the result is 0.
			if (_serverSeconds <= 0)
			{
				return 0;
			}
			// The difference is cast to int and clamped at 0, so a restore time already passed
			// also gives 0.
			return Math.Max(0, (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetDataTime(_serverSeconds), TimeUtil.GetCurrentTimeByClient()));
		}

		public void Recv_100_005_UserResNotice(GC2GS_100_005_UserResNotice _msg)
		{
			for (int i = 0; i < _msg.getResList().Count; i++)
			{
				// Each entry's type number is cast to EnumItemType and its value cast to int.
				// SetItemValue then clamps the value and notifies per entry.
				SetItemValue((EnumItemType)_msg.getResList()[i].getType(), (int)_msg.getResList()[i].getValue());
			}
		}

		public void Recv_100_014_EnergyNotice(GC2GS_100_014_EnergyNotice _msg)
		{
			// The restore time is stored before SetItemValue sends its message, so a listener
			// reading GetEnergySecondTime gets the new time.
			energyNextTime = _msg.getRestoreTime();
			SetItemValue(EnumItemType.Energy, _msg.getValue());
		}

		public void Recv_100_015_WarTokenNotice(GC2GS_100_015_WarTokenNotice _msg)
		{
			warTokenNextTime = _msg.getRestoreTime();
			SetItemValue(EnumItemType.WarToken, _msg.getValue());
		}

		public void Recv_100_029_HuntTokenNotice(GC2GS_100_029_HuntTokenNotice _msg)
		{
			huntTokenNextTime = _msg.getRestoreTime();
			SetItemValue(EnumItemType.HuntToken, _msg.getValue());
		}
	}
}
