namespace SLGGame
{
	/// <summary>
	/// Lazy singleton of the game side, created on first read of instance.
	/// </summary>
	public class Singleton<T> where T : new()
	{
		private static T _g_instance;

		public static T instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new T();
				}
				return _g_instance;
			}
		}
	}
}
