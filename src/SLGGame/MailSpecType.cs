/*
 * MailSpecType values: None at 0 and GuildGroup at 1, both explicit.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum MailSpecType
	{
		None = 0,

		GuildGroup = 1,         // 公会组
    };
    
}
