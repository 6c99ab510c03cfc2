/*
 * Mail main categories: None 0, then System, WarReport, Letter, Collect at 1–4.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum MailMainType
	{
		None        = 0,
		System      = 1,
        WarReport   = 2,
        Letter      = 3,
        Collect     = 4,
    };
    
}
