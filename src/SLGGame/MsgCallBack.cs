/*
 * Message callback taking a single object argument and returning nothing.
 */
namespace SLGGame
{
	public delegate void MsgCallBack (object _objs);
}
