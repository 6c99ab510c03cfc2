namespace SLGGame
{
	/// <summary>
	/// Message payload: Says what advanced a tutorial step.
	/// </summary>
	public class SlgMsgTutorialTriggerType
	{
		public SLGTutorialTriggerType type;

		public SlgMsgTutorialTriggerType(SLGTutorialTriggerType _type)
		{
			type = _type;
		}
	}
}
