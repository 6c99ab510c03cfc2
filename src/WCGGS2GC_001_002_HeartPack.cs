using ALBasicProtocolPack;

/// <summary>
/// GC <-> GS 001_002: the heartbeat and its answer.
/// </summary>
public class WCGGS2GC_001_002_HeartPack : _IALProtocolStructure
{
    public byte getMainOrder() { return 1; }
    public byte getSubOrder() { return 2; }

    public void writePackage(ALProtocolBuffer _buf)
    {
    }

    public void readPackage(ALProtocolBuffer _buf)
    {
    }
}
