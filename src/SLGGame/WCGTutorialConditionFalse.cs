namespace SLGGame
{
    /// <summary>A condition that never holds (an unknown condition type reads as this).</summary>
    public class WCGTutorialConditionFalse : _AWCGBasicTutorialCondition
    {
        public override SLGTutorialConditionType conditionType
        {
            get { return (SLGTutorialConditionType)(-1); }
        }

        public static WCGTutorialConditionFalse readCond(string _str)
        {
            return new WCGTutorialConditionFalse();
        }
    }
}
