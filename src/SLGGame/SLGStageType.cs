namespace SLGGame
{
	/// <summary>
	/// The kinds of game stage; NONE while no game stage (or the login stage) is current.
	/// </summary>
	public enum SLGStageType
	{
		NONE = 0,
		MAIN,
		TUTORIAL,
		BATTLE,
		GUIDE,
		ARENA,
		SEIGNIOR,
		BATTLEREPLAY,
	}
}
