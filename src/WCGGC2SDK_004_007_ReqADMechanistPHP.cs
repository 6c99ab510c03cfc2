/// <summary>
/// SDK request 004_007: Tracking event for the Mechanist PHP log.
/// </summary>
public class WCGGC2SDK_004_007_ReqADMechanistPHP
{
    public string uid;
    public int eventIndex;
    public string extraInfo;
    /// <summary>
    /// 1 when the event starts the ad, 0 otherwise, set from the bool given to makeData.
    /// </summary>
    public int isStartAD;

    public static WCGGC2SDK_004_007_ReqADMechanistPHP makeData(string _uid, int _eventIndex, string _extraInfo, bool _isStartAD)
    {
        WCGGC2SDK_004_007_ReqADMechanistPHP _req = new WCGGC2SDK_004_007_ReqADMechanistPHP();
        // A null uid or extra info becomes an empty string, so neither field is null after
        // makeData. eventIndex is stored unchecked.
        _req.uid = _uid ?? string.Empty;
        _req.eventIndex = _eventIndex;
        _req.extraInfo = _extraInfo ?? string.Empty;
        _req.isStartAD = _isStartAD ? 1 : 0;
        return _req;
    }
}
