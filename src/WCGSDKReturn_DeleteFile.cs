/// <summary>
/// Answer to the delete file request (001_008).
/// </summary>
public class WCGSDKReturn_DeleteFile
{
    public int callbackId;
    public string filePath;
}
