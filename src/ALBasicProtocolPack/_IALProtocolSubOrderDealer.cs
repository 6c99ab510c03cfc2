namespace ALBasicProtocolPack
{
	/// <summary>
	/// Deals with the messages of one main and sub order.
	/// </summary>
	public interface _IALProtocolSubOrderDealer
	{
		byte mainOrder { get; }
		byte subOrder { get; }
		void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuffer _buf);
	}
}
