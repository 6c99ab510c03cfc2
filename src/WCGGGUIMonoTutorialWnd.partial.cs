using System.Collections.Generic;
using SLGGame;
using UnityEngine;

public partial class WCGGGUIMonoTutorialWnd
{
    /// <summary>The tutorial's steps in order.</summary>
    public List<WCGGGUIMonoTutorialStep> stepList = new List<WCGGGUIMonoTutorialStep>();
    public GameObject skipBtn;
    /// <summary>Effects run when the last step is done; by default the tutorial is set done.</summary>
    public string turotialEndFunc = "done";
    /// <summary>Effects run when the tutorial is skipped.</summary>
    public string skipTurotialEndFunc = string.Empty;
}
