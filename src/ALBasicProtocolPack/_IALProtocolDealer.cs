namespace ALBasicProtocolPack
{
	/// <summary>
	/// The connection a message came from, which can send messages back.
	/// </summary>
	public interface _IALProtocolDealer
	{
		void sendMes(_IALProtocolStructure _mes);
	}
}
