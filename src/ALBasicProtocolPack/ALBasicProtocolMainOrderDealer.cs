using UnityEngine;

namespace ALBasicProtocolPack
{
	/// <summary>
	/// Deals with the messages of one main order, handing each to the dealer registered for its sub order.
	/// </summary>
	public class ALBasicProtocolMainOrderDealer
	{
		private byte _m_bMainOrder;
		private _IALProtocolSubOrderDealer[] _m_arrSubDealers;

		/// <summary>
		/// _maxSubOrder is the highest sub order of this main order.
		/// </summary>
		public ALBasicProtocolMainOrderDealer(byte _mainOrder, int _maxSubOrder)
		{
			_m_bMainOrder = _mainOrder;
			_m_arrSubDealers = new _IALProtocolSubOrderDealer[_maxSubOrder + 1];
		}

		public byte mainOrder
		{
			get { return _m_bMainOrder; }
		}

		public void regDealer(_IALProtocolSubOrderDealer _dealer)
		{
			if (null == _dealer)
			{
				return;
			}
			if (_dealer.mainOrder != _m_bMainOrder || _dealer.subOrder >= _m_arrSubDealers.Length)
			{
				Debug.LogErrorFormat("Protocol dealer {0} ({1}_{2}) does not belong to main order {3}", _dealer.GetType().Name, _dealer.mainOrder, _dealer.subOrder, _m_bMainOrder);
				return;
			}
			_m_arrSubDealers[_dealer.subOrder] = _dealer;
		}

		public void dealProtocol(_IALProtocolDealer _dealer, byte _subOrder, ALProtocolBuffer _buf)
		{
			_IALProtocolSubOrderDealer subDealer = _subOrder < _m_arrSubDealers.Length ? _m_arrSubDealers[_subOrder] : null;
			if (null == subDealer)
			{
				Debug.LogErrorFormat("No dealer for protocol {0}_{1}", _m_bMainOrder, _subOrder);
				return;
			}
			subDealer.dealProtocol(_dealer, _buf);
		}
	}
}
