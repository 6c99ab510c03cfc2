/*
 * Battle results carried by mail: None 0, Win 1, Fail 2, Other 3.
 */
namespace SLGGame
{

	public enum MailBattleResult
	{
		None    = 0,
		Win     = 1,
		Fail    = 2,
        Other   = 3,
    }
}
