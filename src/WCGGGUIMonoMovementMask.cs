/*
 * Global-namespace UI class on GarvaFen._AALBasicUIWndMono whose static getters return
 * "ui/ui_guide" and "tutorial_movementmask".
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoMovementMask : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "ui/ui_guide";
        }
    }

    public static string objName
    {
        get
        {
            return "tutorial_movementmask";
        }
    }
}
