/// <summary>
/// SDK request 001_007: Copy a file from the package's streaming assets to a target path.
/// </summary>
public class WCGGC2SDK_001_007_ReqReadyStreammingAssetFile
{
    public string srcFilePath;
    public string targetFilePath;
    public int callbackId;

    public static WCGGC2SDK_001_007_ReqReadyStreammingAssetFile makeData(string _srcFilePath, string _targetFilePath, int _callbackId)
    {
        WCGGC2SDK_001_007_ReqReadyStreammingAssetFile _req = new WCGGC2SDK_001_007_ReqReadyStreammingAssetFile();
        _req.srcFilePath = _srcFilePath;
        _req.targetFilePath = _targetFilePath;
        _req.callbackId = _callbackId;
        return _req;
    }
}
