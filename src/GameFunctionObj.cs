/// <summary>
/// One function switch of the PHP function config: the function and whether it is on.
/// </summary>
public class GameFunctionObj
{
	public EWCGPHPGameFunctionId gameFunctionId;
	public bool isEnable;

	public GameFunctionObj(EWCGPHPGameFunctionId _id, bool _isEnable)
	{
		gameFunctionId = _id;
		isEnable = _isEnable;
	}
}
