namespace ALBasicProtocolPack
{
	/// <summary>
	/// Deals with one message type: reads each received message of its orders into a new T.
	/// </summary>
	public abstract class _AALBasicProtocolSubOrderDealer<T> : _IALProtocolSubOrderDealer where T : _IALProtocolStructure, new()
	{
		private byte _m_bMainOrder;
		private byte _m_bSubOrder;

		protected _AALBasicProtocolSubOrderDealer()
		{
			T template = new T();
			_m_bMainOrder = template.getMainOrder();
			_m_bSubOrder = template.getSubOrder();
		}

		public byte mainOrder
		{
			get { return _m_bMainOrder; }
		}

		public byte subOrder
		{
			get { return _m_bSubOrder; }
		}

		public void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuffer _buf)
		{
			T msg = new T();
			msg.readPackage(_buf);
			_dealProtocol(_dealer, msg);
		}

		protected abstract void _dealProtocol(_IALProtocolDealer _dealer, T _msg);
	}
}
