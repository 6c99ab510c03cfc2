namespace SLGGame
{
	/// <summary>
	/// Whose a battle unit is, as its life bar shows it.
	/// </summary>
	public enum EWCGRelationType
	{
		FRIENDHERO,
		ENEMY,
	}
}
