using ALBasicProtocolPack;

/// <summary>
/// GS -> GC 001_001: the server's resource version and time zone (hours), the answer to the basic info request.
/// </summary>
public class WCGGS2GC_001_001_RetBasicInfo : _IALProtocolStructure
{
    private string _m_version;
    private int _m_timezone;

    public byte getMainOrder() { return 1; }
    public byte getSubOrder() { return 1; }

    public string getVersion() { return _m_version; }
    public int getTimezone() { return _m_timezone; }

    public void writePackage(ALProtocolBuffer _buf)
    {
        _buf.putString(_m_version);
        _buf.putInt(_m_timezone);
    }

    public void readPackage(ALProtocolBuffer _buf)
    {
        _m_version = _buf.getString();
        _m_timezone = _buf.getInt();
    }
}
