/*
 * Two notice content kinds: TEXT valued 0 and IMAGE valued 1.
 */
namespace SLGGame
{
	using UnityEngine;

	public enum EWCGNoticeContentType
	{
		TEXT,
		IMAGE,
	}

}
