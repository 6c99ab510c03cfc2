namespace ALBasicProtocolPack
{
	/// <summary>
	/// A protocol message: its main and sub order, and its fields written to or read from a buffer.
	/// </summary>
	public interface _IALProtocolStructure
	{
		byte getMainOrder();
		byte getSubOrder();
		void writePackage(ALProtocolBuffer _buf);
		void readPackage(ALProtocolBuffer _buf);
	}
}
