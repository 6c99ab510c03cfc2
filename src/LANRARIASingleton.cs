/// <summary>
/// The same singleton as WCGSingleton under its other name: instance is WCGSingleton's static holder.
/// </summary>
public class LANRARIASingleton<T> : WCGSingleton<T> where T : new()
{
	protected LANRARIASingleton()
	{
	}
}
