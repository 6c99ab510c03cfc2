/*
 * Routes a raw message: byte 0 selects the main-order dealer registered by RegProtocol, byte 1 is
 * passed on as the sub order, and the remaining bytes become an ALProtocolBuffer for that dealer
 * to read. Messages shorter than two bytes, unknown main orders and exceptions thrown while
 * dealing are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ALBasicProtocolPack
{
	/// <summary>
	/// Hands each received message (main order byte, sub order byte, fields) to its main order's dealer.
	/// </summary>
	public class ALBasicProtocolDispather
	{
		private Dictionary<byte, ALBasicProtocolMainOrderDealer> _m_dMainDealerDic = new Dictionary<byte, ALBasicProtocolMainOrderDealer>();

		public ALBasicProtocolDispather()
		{
		}

		public void RegProtocol(ALBasicProtocolMainOrderDealer _mainDealer)
		{
			if (null != _mainDealer)
			{
				// A later dealer with the same main order replaces the earlier one.
				_m_dMainDealerDic[_mainDealer.mainOrder] = _mainDealer;
			}
		}

		public void DealProtocol(_IALProtocolDealer _dealer, byte[] _mes)
		{
			if (null == _mes || _mes.Length < 2)
			{
				Debug.LogError("Protocol message too short");
				return;
			}
			ALBasicProtocolMainOrderDealer mainDealer;
			if (!_m_dMainDealerDic.TryGetValue(_mes[0], out mainDealer))
			{
				Debug.LogErrorFormat("No dealer for protocol main order {0}", _mes[0]);
				return;
			}
			try
			{
				mainDealer.dealProtocol(_dealer, _mes[1], new ALProtocolBuffer(_mes, 2, _mes.Length - 2));
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Deal protocol {0}_{1} error: {2}", _mes[0], _mes[1], e);
			}
		}
	}
}
