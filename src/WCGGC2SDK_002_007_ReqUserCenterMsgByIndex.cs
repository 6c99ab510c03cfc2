/// <summary>
/// SDK request 002_007: Ask for one user centre message.
/// </summary>
public class WCGGC2SDK_002_007_ReqUserCenterMsgByIndex
{
    public int index;

    public static WCGGC2SDK_002_007_ReqUserCenterMsgByIndex makeData(int _index)
    {
        WCGGC2SDK_002_007_ReqUserCenterMsgByIndex _req = new WCGGC2SDK_002_007_ReqUserCenterMsgByIndex();
        _req.index = _index;
        return _req;
    }
}
