namespace SLGGame
{
	/// <summary>
    /// 频道
	/// </summary>
	public enum ChatChannel
	{
		/// <summary>
		/// None is zero, so an unset channel means none.
		/// </summary>
		None = 0,
		World,
		Guild,
		System,
	};
}
