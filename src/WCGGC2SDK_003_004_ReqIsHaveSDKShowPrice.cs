/// <summary>
/// SDK request 003_004: Ask whether the SDK gives the shop's prices; no payload.
/// </summary>
public class WCGGC2SDK_003_004_ReqIsHaveSDKShowPrice
{
}
