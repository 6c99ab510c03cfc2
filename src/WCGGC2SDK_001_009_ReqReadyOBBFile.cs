/// <summary>
/// SDK request 001_009: Copy a file out of the OBB expansion file to a target path.
/// </summary>
public class WCGGC2SDK_001_009_ReqReadyOBBFile
{
    public string srcFilePath;
    public string targetFilePath;
    public int callbackId;

    public static WCGGC2SDK_001_009_ReqReadyOBBFile makeData(string _srcFilePath, string _targetFilePath, int _callbackId)
    {
        WCGGC2SDK_001_009_ReqReadyOBBFile _req = new WCGGC2SDK_001_009_ReqReadyOBBFile();
        _req.srcFilePath = _srcFilePath;
        _req.targetFilePath = _targetFilePath;
        _req.callbackId = _callbackId;
        return _req;
    }
}
