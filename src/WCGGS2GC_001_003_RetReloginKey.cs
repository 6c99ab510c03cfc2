using ALBasicProtocolPack;

/// <summary>
/// GS -> GC 001_003: the key that lets this session log in again after a lost connection.
/// </summary>
public class WCGGS2GC_001_003_RetReloginKey : _IALProtocolStructure
{
    private string _m_reloginKey;

    public byte getMainOrder() { return 1; }
    public byte getSubOrder() { return 3; }

    public string getReloginKey() { return _m_reloginKey; }

    public void writePackage(ALProtocolBuffer _buf)
    {
        _buf.putString(_m_reloginKey);
    }

    public void readPackage(ALProtocolBuffer _buf)
    {
        _m_reloginKey = _buf.getString();
    }
}
