namespace SLGGame
{
	/// <summary>
	/// Message payload: A march reached a fight: its server map position and its position on screen.
	/// </summary>
	public class SlgMsgMarchFightsfx
	{
		public UnityEngine.Vector2 severPos;
		public UnityEngine.Vector3 clientPos;

		public SlgMsgMarchFightsfx(UnityEngine.Vector2 _severPos, UnityEngine.Vector3 _clientPos)
		{
			severPos = _severPos;
			clientPos = _clientPos;
		}
	}
}
