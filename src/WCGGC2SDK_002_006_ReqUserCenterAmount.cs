/// <summary>
/// SDK request 002_006: Ask how many user centre messages the SDK holds.
/// </summary>
public class WCGGC2SDK_002_006_ReqUserCenterAmount
{
    public static WCGGC2SDK_002_006_ReqUserCenterAmount makeData()
    {
        WCGGC2SDK_002_006_ReqUserCenterAmount _req = new WCGGC2SDK_002_006_ReqUserCenterAmount();
        return _req;
    }
}
