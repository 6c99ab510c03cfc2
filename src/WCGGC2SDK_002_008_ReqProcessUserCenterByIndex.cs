/// <summary>
/// SDK request 002_008: Let the SDK handle one user centre message.
/// </summary>
public class WCGGC2SDK_002_008_ReqProcessUserCenterByIndex
{
    public int index;

    public static WCGGC2SDK_002_008_ReqProcessUserCenterByIndex makeData(int _index)
    {
        WCGGC2SDK_002_008_ReqProcessUserCenterByIndex _req = new WCGGC2SDK_002_008_ReqProcessUserCenterByIndex();
        _req.index = _index;
        return _req;
    }
}
