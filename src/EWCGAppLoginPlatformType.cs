/// <summary>
/// Login platforms; the values are the ids of the app login platform table (3 Facebook, 4 Google).
/// </summary>
public enum EWCGAppLoginPlatformType : int
{
    NONE = 0,
    GUEST = 1,
    FACEBOOK = 3,
    GOOGLE = 4,
    VK = 5,
}
