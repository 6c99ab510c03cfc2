namespace SLGGame
{
	/// <summary>How the mail editor was opened: to one player, or to a list of players.</summary>
	public enum EnterType
	{
		Single,
		Multi,
	}
}
