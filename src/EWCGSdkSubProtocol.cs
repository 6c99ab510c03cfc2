/// <summary>
/// Sub protocol ids of main protocol SAFETY_PERMISSIONS; the numbers match the WCGSDK2GC_001_xxx dealers.
/// </summary>
public enum EWCGSdkSubProtocol : int
{
    PERMESSIONS_AUTH = 1,
    INIT_SDK = 2,
    UPDATE_SDK = 3,
    GET_SDK_CONFIG = 4,
    READY_STREAMMING_ASSET = 7,
    DELETE_FILE = 8,
    READY_OBB_ASSET = 9,
    EXIT_GAME = 10,
    SDK_ISHAVE_EXIT_GAME_TIPBOX = 11,
    SDK_ISSHOW_EXIT_TIPBOX_FOR_INGAME = 13,
}
