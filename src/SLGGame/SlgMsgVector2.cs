namespace SLGGame
{
	/// <summary>
	/// Message payload: Carries one map position.
	/// </summary>
	public class SlgMsgVector2
	{
		public UnityEngine.Vector2 value;
	}
}
