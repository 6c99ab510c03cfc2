/*
 * Letter sub kinds with explicit values: None 0, Incoming 1, Sent 2.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum LetterSubType
	{
		None     = 0,
		Incoming = 1,   // 收件
		Sent     = 2,   // 发件
	};
    
}
