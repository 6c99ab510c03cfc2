using System;

namespace SLGGame
{
    /// <summary>Effects a step's click runs instead of its own when a condition group holds.</summary>
    [Serializable]
    public class WCGGGUIMonoTutorialStepDealCondFunc
    {
        /// <summary>An entry that names no condition (a blank prefab's) never takes the click.</summary>
        public string tutorialCondition = "FALSE";
        public string tutorialDealFunc = string.Empty;
    }
}
