using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial window with no asset location of its own; everything comes from the base class.
/// </summary>
public partial class WCGGGUIMonoTutorialWnd : GarvaFen._AALBasicUIWndMono
{

}
