using System;

namespace SLGGame
{
    /// <summary>Effects a step's click runs instead of its own when a condition group holds.</summary>
    [Serializable]
    public class WCGGGUIMonoTutorialStepDealCondFunc
    {
        public string tutorialCondition = string.Empty;
        public string tutorialDealFunc = string.Empty;
    }
}
