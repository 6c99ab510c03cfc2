/// <summary>
/// SDK request 003_007: Ask whether a game order id is needed before paying; no payload.
/// </summary>
public class WCGGC2SDK_003_007_ReqGameOrderIdOrNot
{
}
