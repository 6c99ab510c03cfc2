/// <summary>
/// Render layers of the battle's objects.
/// </summary>
public static class WCGResCommon
{
	/// <summary>Objects no camera draws (units of a battleground not yet fought on).</summary>
	public const int WCG_C_LAYER_IGNORE = 2;
	/// <summary>Battle units.</summary>
	public const int LANRARIA_C_LAYER_UNIT = 8;
	/// <summary>A unit casting its skill, drawn above the skill mask.</summary>
	public const int C_CAST_SKILL_LAYER = 9;
}
