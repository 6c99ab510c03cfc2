/// <summary>
/// Game languages; NONE means not chosen yet.
/// </summary>
public enum EWCGLanguage : int
{
    NONE = 0,
    EN = 1,
    CN = 2,
    TW = 3,
    JP = 4,
    KR = 5,
    RU = 6,
    DE = 7,
    FR = 8,
    ES = 9,
    PT = 10,
    TR = 11,
}
