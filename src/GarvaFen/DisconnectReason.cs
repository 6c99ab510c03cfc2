namespace GarvaFen
{
	/// <summary>
	/// Why a client's connection ended without a logout.
	/// </summary>
	public enum DisconnectReason
	{
		UNKNOWN = 0,
		// The server closed the connection.
		REMOTE_CLOSED,
		// Reading or writing the socket failed.
		NETWORK_ERROR,
		// A message was larger than the client's buffer.
		MESSAGE_TOO_LARGE,
	}
}
