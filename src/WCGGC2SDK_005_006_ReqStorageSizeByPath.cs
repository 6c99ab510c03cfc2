/// <summary>
/// SDK request 005_006: Ask for the free storage size at a path.
/// </summary>
public class WCGGC2SDK_005_006_ReqStorageSizeByPath
{
    public string path;

    public static WCGGC2SDK_005_006_ReqStorageSizeByPath makeData(string _path)
    {
        WCGGC2SDK_005_006_ReqStorageSizeByPath _req = new WCGGC2SDK_005_006_ReqStorageSizeByPath();
        _req.path = _path;
        return _req;
    }
}
