/*
 * Lazily creates one shared instance of T on the first read of instance, and returns that same
 * object afterwards.
 */
using System;
public class WCGSingleton<T> where T : new()
{
	private static T _g_instance;

	public static T instance
	{
		get
		{
			if (WCGSingleton<T>._g_instance == null)
			{
				WCGSingleton<T>._g_instance = Activator.CreateInstance<T>();
			}
			return WCGSingleton<T>._g_instance;
		}
	}

	protected WCGSingleton()
	{
	}
}
