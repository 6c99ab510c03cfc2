/// <summary>
/// SDK request 003_001: Ask whether the platform shows its own pay window; no payload.
/// </summary>
public class WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd
{
}
