/// <summary>
/// The ids of the functions the PHP config switches on or off (the "id" of each entry).
/// </summary>
public enum EWCGPHPGameFunctionId : int
{
	NONE = 0,
}
