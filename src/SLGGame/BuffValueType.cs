namespace SLGGame
{
	/// <summary>
	/// Buff数值类型
	/// </summary>
	public enum BuffValueType
	{
		/// <summary>
		/// 空
		/// </summary>
		None = 0,

		/// <summary>
		/// 固定值
		/// </summary>
		FixedValue = 1,

		/// <summary>
		/// 万分比
		/// </summary>
		Percent = 2,
		
		/// <summary>
		/// 繁荣度上限加成
		/// </summary>
		ProspMaxBuff = 3,

		/// <summary>
		/// 繁荣度Debuff
		/// </summary>
		ProspDebuff = 4,
	}
}
