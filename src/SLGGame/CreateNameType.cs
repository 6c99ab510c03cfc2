namespace SLGGame
{
	/// <summary>
	/// 创建数据类型
	/// </summary>
	public enum CreateNameType
	{
		/// <summary>
		/// RoleName is zero, so an unset type means role name.
		/// </summary>
		RoleName = 0,
		GuildName,
		GuildCode,
	}
}
