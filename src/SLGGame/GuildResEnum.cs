namespace SLGGame
{
	/// <summary>
	/// Values count up from zero with no initializers after Sussess, so a new member must go at the
	/// end to keep the existing numbers.
	/// </summary>
	public enum GuildResEnum
	{
		// 成功创建
		Sussess = 0,
		Success = Sussess,

		// 玩家无公会
		NoFoundPlayerGuild,

		// 权限不足
		PermissionDenied,

		// 玩家有公会，不能加入
		JoinedGuild,

		// 公会名被占用
		RepeatGuildName,

		// 公会Code被占用
		RepeatGuildCode,

		// 被邀请信无效
		InviteExpire,

		// 不合法的公会名
		InvalidGuildName,

		// 不合法的公会Code
		InvalidGuildCode,

		// 钻石不足
		NoEnoughDiamond,

		// 申请者玩家已经有公会，无法进入公会
		ApplyedGuild,

		// 没在申请列表
		NotApplying,

		// 公会不存在
		NoFoundGuild,

		// 无效请求
		Invalid,

		// 客户端强制请求用户的公会信息
		GuildInfoUpdate,

		// 给定的职位超过职位上限
		GuildJobMax,

		// 公会成员达到上限
		GuildMemberMax,

		// 目标为空
		NoFoundCity,
		
		// 繁荣不够
		NoEnoughProsperity,

		// 退会惩罚中（冷却时间内不允许操作）
		QuitGuildPunishment,

		// 公会捐赠限制（冷却时间内不允许操作）
		GuildDonateLimit,

		// 物资不够
		NoEnoughItem,

		// 未查到参考数据
		NoFoundRefData,

		// 领地沦陷期间无法放弃关联的公会领地
		AbandonGuildCityLimit,

		// 没有需要放弃的公会城池（已经放弃等非法情况）
		AbandonGuildCityNumberLimit,

		// 申请次数达到上限，无法申请
		GuildApplyLimit,

		// 被申请者已达到申请上限
		GuildAppliedLimit,

		// 接受邀请等级不满足
		GuildInviteFailByLevel,
	};
}
