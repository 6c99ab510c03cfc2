/// <summary>
/// SDK request 001_008: Delete a file on the device.
/// </summary>
public class WCGGC2SDK_001_008_ReqDeleteFile
{
    public string filePath;
    public int callbackId;

    public static WCGGC2SDK_001_008_ReqDeleteFile makeData(string _filePath, int _callbackId)
    {
        WCGGC2SDK_001_008_ReqDeleteFile _req = new WCGGC2SDK_001_008_ReqDeleteFile();
        _req.filePath = _filePath;
        _req.callbackId = _callbackId;
        return _req;
    }
}
