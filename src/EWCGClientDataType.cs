/// <summary>
/// The kinds of data the client keeps for itself (remark infos); the values index WCGRemarkSysMgr's array.
/// </summary>
public enum EWCGClientDataType : int
{
	OUT_COMBAT_TUTORIAL = 0,
	PVE_NEW_CHAPTER_LOCK_CLICK = 1,
}
