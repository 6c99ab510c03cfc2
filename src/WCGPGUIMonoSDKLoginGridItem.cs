using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// One login platform of the SDK login window: its icon, its name and the button that logs in with it.
/// </summary>
public class WCGPGUIMonoSDKLoginGridItem : _AALBasicUIWndMono
{
    public Image imgLoginIcon;
    public Button btnLogin;
    public Text txtName;
}
