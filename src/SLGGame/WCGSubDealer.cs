using ALBasicProtocolPack;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The game's message dealer: logs the message when protocols are printed, deals with it, then tells
	/// listeners (RECEIVE_PROTOCOL, with its orders) that it arrived.
	/// </summary>
	public abstract class WCGSubDealer<T> : _AALBasicProtocolSubOrderDealer<T> where T : _IALProtocolStructure, new()
	{
		protected override void _dealProtocol(_IALProtocolDealer _dealer, T _msg)
		{
			if (ALSOGlobalSetting.Instance.printProtocol)
			{
				WCGCommon.NetSend(string.Format("<color=green>S -> C: {0} ; </color> {1}", _msg.GetType().Name, WCGCommon.GetInfoPropertys(_msg)));
			}
			_dealProtocolByLog(_dealer, _msg);
			SlgMsgProtocol msgProtocol = new SlgMsgProtocol();
			msgProtocol.mainId = mainOrder;
			msgProtocol.subId = subOrder;
			SlgMsgSend.SendMsg(SlgMsgType.RECEIVE_PROTOCOL, msgProtocol);
		}

		protected abstract void _dealProtocolByLog(_IALProtocolDealer _dealer, T _msg);
	}
}
